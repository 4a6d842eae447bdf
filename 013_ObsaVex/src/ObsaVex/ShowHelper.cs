using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ObsaVex
{
    ///<summary>ShowHelper functions. Called by app logic to help dislpay form modal or non modal</summary>
    public class ShowHelper
    {
        /// <summary>
        /// Forms shown through ShowCenterOwnerFirstTime stay here so that a user close only hides
        /// them and the same instance can be shown again.
        /// </summary>
        private static List<Form> orphans = new List<Form>();

        public static void ShowCenterOwner(Form toShow)
        {
            // BeginInvoke runs the positioning after Load has finished. Each call adds another
            // Load handler to the form.
            toShow.Load += (sender, args) => toShow.BeginInvoke(new Action(() =>
                                                                               {
                                                                                   if (toShow.Owner != null)
                                                                                   {
                                                                                       // We need to change properties externally to the component otherwise StartPosition.Manual value is lost
                                                                                       // (see Form.DefWndProc implementation). CenterParent is done both on Windows.Forms.Form
                                                                                       // but also in the underlying native window componenent (Win32 class Dialog)
                                                                                       toShow.StartPosition = FormStartPosition.Manual;
                                                                                       // Center on owner
                                                                                       int x = toShow.Owner.Location.X + (toShow.Owner.Width - toShow.Width) / 2;
                                                                                       // For example, an owner at X 100 with width 800 and
                                                                                       // a form of width 400 gives x = 100 + (800 - 400) /
                                                                                       // 2 = 300.
                                                                                       int y = toShow.Owner.Location.Y + (toShow.Owner.Height - toShow.Height) / 2;
                                                                                       // Check if we are off-screen
                                                                                       Rectangle workingArea = Screen.FromControl(toShow.Owner).WorkingArea;
                                                                                       // If any edge would leave the owner's screen working
                                                                                       // area, the form is centred on that working area
                                                                                       // instead.
                                                                                       if (x < workingArea.Left || y < workingArea.Top || x + toShow.Width > workingArea.Right || y + toShow.Height > workingArea.Bottom)
                                                                                       {
                                                                                           x = workingArea.Left + (workingArea.Width - toShow.Width) / 2;
                                                                                           y = workingArea.Top + (workingArea.Height - toShow.Height) / 2;
                                                                                       }
                                                                                       toShow.Location = new System.Drawing.Point(x, y);
                                                                                   }
                                                                                   else
                                                                                   {
                                                                                       // if null, just ensures the component knows it's supposed to be CenterScreen
                                                                                       toShow.StartPosition = FormStartPosition.CenterScreen;
                                                                                   }
                                                                                   // focus / bring to front
                                                                                   toShow.BringToFront();
                                                                               }));
            // Wait until we're all full loaded, we can then change our position
            // We need two steps because some property changes are ignored while
            // component is being created in InitializeComponent()
            toShow.Show();
        }

        public static void ShowCenterOwnerFirstTime(Form toShow)
        {
            // An already registered form is only reshown. It gets no new handlers, which would
            // otherwise run twice, and it is not re-centred.
            if(orphans.Contains(toShow))
            {
                toShow.Show();
                toShow.BringToFront();
            }
            else
            {
               orphans.Add(toShow);
                // Add close handling    
               toShow.FormClosing += Reform_FormClosing;
               toShow.FormClosed += Reform_FormClosed;
               ShowCenterOwner(toShow);
            }
        }
        static void Reform_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form f = sender as Form;
            if (orphans.Contains(f))
            {
                // Only a user close becomes a hide. Any other close reason goes through, and
                // FormClosed then drops the form from the list.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    f.Hide();
                }
            }
        }
        static void Reform_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form f = sender as Form;
            if (orphans.Contains(f))
            {
                orphans.Remove(f);
            }
        }
    }
}
