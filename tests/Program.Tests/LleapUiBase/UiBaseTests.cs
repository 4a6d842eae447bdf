/*
 * Covers two base-class behaviours. Any click on a form derived from LleapBaseForm becomes a
 * UserInteraction event sent through the hub's client. PropertyChangedBase takes the property name
 * from a lambda expression. A Recorder client parses each JSON payload, so the tests can read the
 * fields that the hub service produced.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lleap.EventHub.Handler.Interfaces;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases;
using Lleap.Ui.Base.Bases.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.Tests.LleapUiBase
{
    public class UiBaseTests
    {
        private class Recorder : IEventHubClient
        {
            public readonly List<JObject> Events = new List<JObject>();
            /// <summary>
            /// Completes at once, so every event is recorded before PerformClick returns.
            /// </summary>
            public Task SendAsync(string eventType, string json)
            {
                Events.Add(JObject.Parse(json));
                return Task.CompletedTask;
            }
        }

        private class ExitDialog : LleapBaseForm
        {
            /// <summary>
            /// Only the OK button has a Name. The expected values show that the event carries the
            /// Name when one is set and falls back to Text otherwise ("okButton" versus "Cancel").
            /// </summary>
            public readonly Button OkButton = new Button { Name = "okButton", Text = "OK" };
            public readonly Button CancelButton = new Button { Text = "Cancel" };

            public ExitDialog(LleapEventHubHandlerService hub) : base(hub)
            {
                OkButton.Click += LocalClickEventHandler;
                CancelButton.Click += LocalClickEventHandler;
                Controls.Add(OkButton);
                Controls.Add(CancelButton);
            }
        }

        [Fact]
        public void ClicksOnAFormAreReportedAsUserInteractions()
        {
            var recorder = new Recorder();
            using (var dialog = new ExitDialog(new LleapEventHubHandlerService(null, recorder)))
            {
                // PerformClick raises Click only on a control that can be selected, which needs
                // the form shown.
                dialog.Show();
                dialog.OkButton.PerformClick();
                dialog.CancelButton.PerformClick();
            }

            Assert.Equal(2, recorder.Events.Count);
            Assert.Equal("UserInteraction", (string)recorder.Events[0]["type"]);
            // The page context is the form's class name.
            Assert.Equal("ExitDialog", (string)recorder.Events[0]["data"]["page_context"]);
            Assert.Equal("ButtonClick", (string)recorder.Events[0]["data"]["transition_data"]["interaction_type"]);
            Assert.Equal("okButton", (string)recorder.Events[0]["data"]["transition_data"]["value"]);
            Assert.Equal("Cancel", (string)recorder.Events[1]["data"]["transition_data"]["value"]);
        }

        private class Pane : PropertyChangedBase
        {
            /// <summary>
            /// Plain auto-properties raise nothing; only Show and Rename raise PropertyChanged.
            /// </summary>
            public bool IsVisible { get; set; }
            public string Title { get; set; }
            /// <summary>
            /// The name comes from the member in the expression, so no string literal has to be
            /// kept in step with the property.
            /// </summary>
            public void Show() => NotifyPropertyChanged(() => IsVisible);
            public void Rename() => NotifyPropertyChanged(() => Title);
        }

        [Fact]
        public void PropertyExpressionsRaiseTheirPropertysName()
        {
            var pane = new Pane();
            var raised = new List<string>();
            pane.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            pane.Show();
            pane.Rename();

            Assert.Equal(new[] { "IsVisible", "Title" }, raised);
        }
    }
}
