namespace ObsaVex
{
    using SapsCommonResources;
    using NetRpcLib;
    using System.Collections;

    /// <summary>
    /// Class for ordering the drug list.
    /// </summary>
    public class DrugSortingClass : IComparer { 
        int IComparer.Compare(object a, object b) {
            return new CaseInsensitiveComparer().Compare(((Drug)a).getName(), ((Drug)b).getName());
        }
    }
}
