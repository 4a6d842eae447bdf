using System;
using System.Windows.Forms;
using NetClientLib;

namespace ObsaVex
{
    ///<summary>Utility class used to update the right master forms and inject dependencies</summary>
    public class Util
    {
    
        private static Util ourInstance = null;

        /// <summary>the main .net form which we would like notified when certain event occur.</summary>
        private static Form theMainForm = null;
        /// <summary>WPF variant</summary>
        private static object theMainWindow = null; // typed object: on Mono, without WPF, a Window field stops Util from loading
        

        /// <summary>Singleton</summary>
        private Util()
        {
        }

        /// <summary>singleton</summary>
        public static Util get()
        {
            // Created on first call.
            if (ourInstance == null)
                ourInstance = new Util();

            return ourInstance;
        }

        public static Form MainForm
        {
            get {
                // An explicitly set form wins. Otherwise the first open form whose type name
                // contains "mainform" in any case is used, then the first open form, then null.
                if (theMainForm != null)
                    return theMainForm;
                // if we need a MainForm and no MainForm have been explicitly set:
                // try to search the open forms for a form that contains MainForm in the class name
                foreach (Form form in Application.OpenForms)
                {
                    // Prefering to find a MainForm class under open forms
                    if (form.GetType().Name.ToLower().Contains("mainform"))
                    {
                        return form;
                    }
                }

                // worse case, just pick the first one..
                if (Application.OpenForms.Count > 0)
                    return Application.OpenForms[0];

                return null; // no MainForm present and no forms opened.

              }
                  set { theMainForm = value; }
              } // MainForm
        

        /// <summary>WPF Variant </summary>
        public static System.Windows.Window MainWindow
        {
            // The setter accepts any object, so a value that is not a Window makes this cast
            // throw.
            get { return (System.Windows.Window)theMainWindow; }
            set{ theMainWindow = value;}
        }


        /// <summary>Called by the client program</summary>
        public void init(string _localUserId)
        {
            UserManager.@get().init(_localUserId);
        }

        /// <summary>
        /// Managers are connected in this order. ProfileManager may be created here by its first
        /// get() call.
        /// </summary>
        public void ConnectionObtained(INetClient initializedNetClient)
        {
            UserManager.@get().ConnectionObtained(initializedNetClient);
            SessionManager.@get().ConnectionObtained(initializedNetClient);
            ProfileManager.@get().ConnectionObtained(initializedNetClient);
        }
    }
}
