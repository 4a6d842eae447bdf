/*
 * Shows the simulator's RQI_InstructorDisplayText parameter in a wrapped text block. A private
 * Base_VM holds the parameter and raises Changed on each update, and the view copies the new text
 * into the block. Pausing dims the view.
 */
using System.Windows;
using System.Windows.Controls;

namespace ElteNoWPF.RQI
{
    /// <summary>The RQI session's instructor display: the text the simulator shows the instructor during an RQI session.</summary>
    public class InstructorDisplayView : UserControl, IGenericWPFUserControl
    {
        private readonly DisplayText model = new DisplayText();
        private readonly TextBlock text = new TextBlock { Margin = new Thickness(8), TextWrapping = TextWrapping.Wrap, FontSize = 16 };

        private class DisplayText : Base_VM
        {
            public readonly ServerParameter Text;
            public System.Action Changed;

            public DisplayText()
            {
                Text = Parameter("RQI_InstructorDisplayText", () => Changed?.Invoke());
            }
        }

        public InstructorDisplayView()
        {
            // Changed is only assigned here, after the field initializer has built the model, so
            // the parameter callback null-checks it before invoking.
            model.Changed = () => text.Text = model.Text.Text;
            Content = text;
        }

        public void VisibilityChanged(bool isVisible)
        {
        }

        public void SetupParameters()
        {
            model.SetupParameters();
        }

        public void SetPaused(bool paused)
        {
            // A paused session shows the text at half opacity, and unpausing restores full
            // opacity.
            Opacity = paused ? 0.5 : 1;
        }

        public void PrepareToClose()
        {
        }

        public void UpdateGUIFromCapabilities()
        {
        }
    }
}
