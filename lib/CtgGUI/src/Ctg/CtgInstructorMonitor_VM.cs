using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using CtgStreaming;
using Lleap.Ui.Base.Bases;

namespace CtgGUI.Ctg
{
    /// <summary>
    /// The EFM editor: the instructor's view of the session's CTG (the fetal heart rate and uterine activity it
    /// has reached, and the step of the pattern it follows) with the library to apply another pattern from.
    /// One editor window at a time, opened and closed by the application's menu and session.
    /// </summary>
    public class CtgInstructorMonitor_VM : PropertyChangedBase
    {
        public CtgInstructorMonitor_VM(CtgLibraryViewModel library)
        {
            Library = library;
            ApplyCommand = new Command(() => Library.Apply());
        }

        public CtgLibraryViewModel Library { get; }

        public ICommand ApplyCommand { get; }

        /// <summary>The last fetal heart rate sample, bpm (NaN before the first).</summary>
        public double Fhr => LastSample("FHR");

        /// <summary>The last uterine activity sample, mmHg (NaN before the first).</summary>
        public double Ua => LastSample("UA");

        /// <summary>The step of the applied pattern the CTG is in, -1 for none.</summary>
        public int Step => Library.Data.Steps.LastOrDefault()?.Index ?? -1;

        /// <summary>The session time of the last samples, s.</summary>
        public int Seconds => Library.Time / 1000;

        private double LastSample(string curve)
        {
            var samples = Library.Data.GetBuffer(curve).Samples;
            return samples.Count == 0 ? double.NaN : samples[samples.Count - 1];
        }

        /// <summary>Shows the CTG reached so far.</summary>
        public void Update()
        {
            NotifyPropertyChanged(() => Fhr);
            NotifyPropertyChanged(() => Ua);
            NotifyPropertyChanged(() => Step);
            NotifyPropertyChanged(() => Seconds);
        }

        /// <summary>Opens the EFM editor on the application's CTG library (brings it to the front when open).</summary>
        public static void ShowEFMEditor()
        {
            EfmEditor.Show();
        }

        public static void CloseEFMEditor()
        {
            EfmEditor.Close();
        }

        /// <summary>The editor window (apart, so that the view model loads without WPF).</summary>
        private static class EfmEditor
        {
            private static Window editor;

            public static void Show()
            {
                if (editor != null)
                {
                    editor.Activate();
                    return;
                }
                if (CtgLibraryViewModel.Current == null) return;
                editor = CreateWindow(new CtgInstructorMonitor_VM(CtgLibraryViewModel.Current));
                editor.Closed += (s, e) => editor = null;
                editor.Show();
            }

            public static void Close()
            {
                editor?.Close();
            }

            private static Window CreateWindow(CtgInstructorMonitor_VM model)
            {
                var patterns = new ListBox { Height = 160 };
                patterns.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Library.Patterns"));
                patterns.SetBinding(Selector.SelectedItemProperty, new Binding("Library.SelectedPattern"));
                var apply = new Button { Content = "Apply", Command = model.ApplyCommand, Margin = new Thickness(0, 6, 0, 6) };
                apply.SetBinding(UIElement.IsEnabledProperty, new Binding("Library.IsEnabled"));
                var panel = new StackPanel { Margin = new Thickness(10) };
                panel.Children.Add(patterns);
                panel.Children.Add(apply);
                foreach (string line in new[] { "Library.AppliedPattern", "Step", "Seconds", "Fhr", "Ua" })
                {
                    var text = new TextBlock();
                    text.SetBinding(TextBlock.TextProperty, new Binding(line) { StringFormat = line.Replace("Library.", "") + ": {0}" });
                    panel.Children.Add(text);
                }

                var window = new Window { Title = "EFM", Width = 320, SizeToContent = SizeToContent.Height, Content = panel, DataContext = model };
                var refresh = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
                refresh.Tick += (s, e) => model.Update();
                window.Closed += (s, e) => refresh.Stop();
                refresh.Start();
                return window;
            }
        }
    }
}
