/*
 * Host services for layout code: panes, layout refreshes, categories and triple-circulation
 * support.
 */
using System.Collections.Generic;

namespace InstructorApplication
{
    interface ILayoutManagerParent
    {
        IEnumerable<PaneBase> Panes { get;}
        void UpdateUserLayouts();
        void UpdateScenarioLayouts();
        string[] GetLayoutCategories();
        bool IsTripleCirculationPanesSupported();
    }
}
