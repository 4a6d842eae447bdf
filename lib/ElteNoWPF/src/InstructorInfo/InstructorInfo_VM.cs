using System.Windows;
using System.Windows.Input;
using ElteNoWPF.EventViews;

namespace ElteNoWPF.InstructorInfo
{
    /// <summary>The scenario's information for the instructor, shown when a session starts if the scenario asks so.</summary>
    public class InstructorInfo_VM : Base_VM
    {
        private readonly ServerParameter text;
        private readonly ServerParameter showAtStart;
        private IDialog dialog;

        public InstructorInfo_VM()
        {
            text = Parameter("SAPS_InstructorInfo", () => NotifyPropertyChanged(nameof(Text)));
            showAtStart = Parameter("SAPS_ShowInstructorInfoAtStart");
            CloseCommand = new ActionCommand(o => Close());
        }

        public string Text => text.Text;
        public bool HasInfo => Text.Length > 0;
        public ICommand CloseCommand { get; }

        /// <summary>Shows the information when the scenario has some and asks for it at the start.</summary>
        public bool CheckForDisplayAtStart()
        {
            if (!HasInfo || !showAtStart.Bool)
                return false;
            Show();
            return true;
        }

        public void Show()
        {
            if (dialog != null || Application.Current == null)
                return;
            dialog = WindowManager.CreateDialog(this);
            dialog.Show();
        }

        public void Close()
        {
            dialog?.Close();
            dialog = null;
        }
    }
}
