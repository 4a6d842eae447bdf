using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ElteNoWPF.EventViews;

namespace ElteNoWPF.InputDialog
{
    /// <summary>
    /// A question the simulator (the scenario) asks the instructor: shown in a dialog once the main window is up,
    /// the answer sent back. Given a panel, the question shows there instead of in a dialog.
    /// </summary>
    public class InputDialog_VM : Base_VM
    {
        private readonly ServerParameter request;
        private readonly ServerParameter response;
        private readonly object panel;
        private bool mainWindowShown;
        private string answer = "";
        private IDialog dialog;

        /// <param name="panel">The panel that shows the questions, or null to ask in a dialog.</param>
        public InputDialog_VM(object panel)
        {
            this.panel = panel;
            request = Parameter("SAPS_InputDialogRequest", OnRequest);
            response = Parameter("SAPS_InputDialogResponse");
            SendCommand = new ActionCommand(o => Send());
        }

        public ICommand SendCommand { get; }

        /// <summary>The question asked; empty when none.</summary>
        public string Question => request.Text;

        public bool HasQuestion => Question.Length > 0;

        public string Answer { get => answer; set { answer = value ?? ""; NotifyPropertyChanged(nameof(Answer)); } }

        private void OnRequest()
        {
            NotifyPropertyChanged(nameof(Question));
            NotifyPropertyChanged(nameof(HasQuestion));
            ShowIfAsked();
        }

        /// <summary>Questions asked before the main window showed are shown now.</summary>
        public void MainWindowShown()
        {
            mainWindowShown = true;
            ShowIfAsked();
        }

        private void ShowIfAsked()
        {
            if (!mainWindowShown || !HasQuestion || panel != null || dialog != null || Application.Current == null)
                return;
            dialog = WindowManager.CreateDialog(this);
            dialog.Show();
        }

        /// <summary>Sends the answer and takes the question down.</summary>
        public void Send()
        {
            response.Text = Answer;
            request.Text = "";
            Answer = "";
            dialog?.Close();
            dialog = null;
        }
    }
}

namespace ElteNoWPF.InputDialogPanel
{
    /// <summary>The simulator's questions in a pane instead of a dialog.</summary>
    public class InputDialogPanelView : UserControl, IGenericWPFUserControl
    {
        private readonly InputDialog.InputDialog_VM viewModel;

        public InputDialogPanelView()
        {
            viewModel = new InputDialog.InputDialog_VM(this);
            DataContext = viewModel;
            var question = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(4) };
            question.SetBinding(TextBlock.TextProperty, new Binding(nameof(viewModel.Question)));
            var answer = new TextBox { Margin = new Thickness(4), Tag = "ConsumesSpace" };
            answer.SetBinding(TextBox.TextProperty, new Binding(nameof(viewModel.Answer)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            var send = new Button { Content = "Send", Margin = new Thickness(4), HorizontalAlignment = HorizontalAlignment.Right, Command = viewModel.SendCommand };
            var panel = new StackPanel();
            panel.Children.Add(question);
            panel.Children.Add(answer);
            panel.Children.Add(send);
            Content = panel;
        }

        public void VisibilityChanged(bool isVisible)
        {
        }

        public void SetupParameters()
        {
            viewModel.SetupParameters();
            viewModel.MainWindowShown();
        }

        public void SetPaused(bool paused)
        {
        }

        public void PrepareToClose()
        {
        }

        public void UpdateGUIFromCapabilities()
        {
        }
    }
}
