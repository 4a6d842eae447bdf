using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SapsCommonResources;

namespace ObsaVex
{
    /// <summary>
    /// A simple information dialog.
    /// </summary>
    public partial class InformationDialog : Form
    {
        #region Public methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public InformationDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with parameters.
        /// </summary>
        /// <remarks>
        /// The info dialog does not show a cancel button.
        /// </remarks>
        /// <param name="title"> the title of the window </param>
        /// <param name="text"> the text that should be displayed </param>
        /// <param name="list"> if not null, the list will be shown under the text </param>
        /// <param name="buttons"> what type of buttons the dialog shouls show.
        /// Valid values are: OK and YesNo </param>
        public InformationDialog(
            string title,
            string text,
            List<string> list,
            MessageBoxButtons buttons)
            : this()
        {
            // Cancel stays the result unless one of the button handlers replaces it before the
            // dialog closes.
            DialogResult = DialogResult.Cancel;
            Text = title;
            if(list != null)
            {
                foreach(string s in list)
                    m_list.Items.Add(s);
            }
            else
            {
                m_list.Visible = false;
            }
            m_label.Text = text;
            // Only OK and YesNo are accepted; the three listed Cancel variants throw. Any value
            // not listed keeps the designer's visibility, which shows all three buttons.
            switch(buttons)
            {
                case MessageBoxButtons.OK:
                    m_ok.Visible = true;
                    m_yes.Visible = false;
                    m_no.Visible = false;
                    break;
                case MessageBoxButtons.OKCancel:
                    throw new Exception(Strings.InvalidDialogOption);
                case MessageBoxButtons.RetryCancel:
                    throw new Exception(Strings.InvalidDialogOption);
                case MessageBoxButtons.YesNo:
                    m_ok.Visible = false;
                    m_yes.Visible = true;
                    m_no.Visible = true;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    throw new Exception(Strings.InvalidDialogOption);
            }
            BringToFront();
            TopMost = true;
        }

        /// <summary>
        /// Show the dialog and blocks execution until user
        /// responds and closes dialog.
        /// </summary>
        /// <returns> DialogResult.Yes, DialogResult.No, DialogResult.OK or DialogResult.Cancel </returns>
        public new DialogResult ShowDialog()
        {
            // Showing modelessly first lets BringToFront and TopMost act on a visible window. Hide
            // is required because the base ShowDialog throws on a form that is already visible.
            Show();
            BringToFront();
            TopMost = true;
            Hide();
            return base.ShowDialog();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Each button handler sets DialogResult before Close, so ShowDialog returns that value.
        /// </summary>
        private void OnYesClick(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void OnOkClick(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnNoClick(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        #endregion

    } // end of InformationDialog.
}
