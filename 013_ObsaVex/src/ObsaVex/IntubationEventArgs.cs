using System;

namespace ObsaVex
{
    /// <summary>
    /// This class contains the invocation arguments for the
    /// intubationEventHandler of the IntubationManager.
    /// </summary>
    public class IntubationEventArgs : EventArgs
    {
        #region Public methods and attributes
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="intubation"> our current airway management device </param>
        public IntubationEventArgs(Intubation intubation)
        {
            // Carries the airway that IntubationManager has just found active, so subscribers need
            // not query the manager again.
            m_intubation = intubation;
        }

        /// <summary>
        /// Accessor.
        /// </summary>
        public Intubation IntubationType
        {
            get{return m_intubation;}
            // IntubationManager keeps its own value after raising the event and never reads this
            // setter back.
            set{m_intubation = value;}
        }
        #endregion

        #region Private attributes
        private Intubation m_intubation;
        #endregion
    } // end of IntubationEventArgs.
}
