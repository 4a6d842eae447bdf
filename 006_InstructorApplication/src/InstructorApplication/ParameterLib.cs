/*
 * Creates server-mirror parameters in the application's "CL" parameter list and registers the
 * caller's action as a value listener. It then runs the action once, so the caller's dependent
 * state reflects the current value without waiting for a change. The three overloads differ only
 * in the parameter type requested and the cast applied.
 */
using System;
using NetParamLibCS;
using ElteNo;
using NetClientLib;
using ObsaVex;
 
namespace InstructorApplication
{
    /// <summary>
    /// NB! Named ParameterLib in order to avoid conflict with NetParamLibCS.
    /// </summary>
    static class ParameterLib
    {
        #region Declarations
        /// <summary>
        /// Resolved once by the static initializer, so every parameter created here goes into the
        /// same list.
        /// </summary>
        static string ParameterListName = SessionManager.GetApplicationParameterListName("CL");
        #endregion // Declarations

        #region Methods
        internal static void Assign(out ParameterDocEventBool parameter, string name, Action action)
        {
            parameter = (ParameterDocEventBool)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, name, ParameterType.PARAMETER_DOC_EVENT_BOOL);
            parameter.AddValueListener((o, p) => { action(); });
            // Runs after the out field is assigned and the listener is added, so the action can
            // already read the new parameter.
            action();
        }

        internal static void Assign(out ParameterVariableInteger parameter, string name, Action action)
        {
            parameter = (ParameterVariableInteger)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, name, ParameterType.PARAMETER_VARIABLE_INTEGER);
            parameter.AddValueListener((o, p) => { action(); });
            action();
        }

        internal static void Assign<T>(out ParameterDocValue<T> parameter, string name, Action action) where T: IComparable<T>
        {
            // Uses ParameterType.Doc for every T; the cast throws InvalidCastException if the
            // created parameter is not a ParameterDocValue<T>.
            parameter = (ParameterDocValue<T>)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, name, ParameterType.Doc);
            parameter.AddValueListener((o, p) => { action(); });
            action();
        }
        #endregion // Methods
    }
}
