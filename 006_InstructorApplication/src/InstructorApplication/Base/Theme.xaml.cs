/*
 * Resource dictionary for the theme that attaches click handling to controls declared in its XAML.
 * WPF calls Connect with each connection ID and target. IDs 1, 2, 4, 5 and 6 are Buttons, wired
 * through Click. ID 3 is a Border, wired through PreviewMouseLeftButtonUp.
 */
using Lleap.Ui.Base.Bases;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace InstructorApplication.Base
{
    public class Theme : LleapBaseResourceDictionary, IStyleConnector
    {
        public Theme()
        {
        }

        #region IStyleConnector Members

        void IStyleConnector.Connect(int connectionId, object target)
        {
            // Unlisted IDs are ignored; a target of another type makes the cast throw
            // InvalidCastException.
            switch (connectionId)
            {
                case 1:
                    ((Button)target).Click += LocalClickEventHandler;
                    break;
                case 2:
                    ((Button)target).Click += LocalClickEventHandler;
                    break;
                case 3:
                    ((Border)target).PreviewMouseLeftButtonUp += LocalClickEventHandler;
                    break;
                case 4:
                    ((Button)target).Click += LocalClickEventHandler;
                    break;
                case 5:
                    ((Button)target).Click += LocalClickEventHandler;
                    break;
                case 6:
                    ((Button)target).Click += LocalClickEventHandler;
                    break;
            }
        }

        #endregion
    }
}
