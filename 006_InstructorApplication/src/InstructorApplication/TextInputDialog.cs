/*
 * Shows a modal text-input dialog driven by a private view model. Callers get the model from
 * Create, set its question, icon, title, input and button labels, then call ShowDialog on it,
 * which hands control back to the static ShowDialog. That method builds a TextInputDialogView,
 * makes it topmost, binds the model as its DataContext and wires RequestClose so that the OK and
 * Cancel commands set the window's DialogResult and close it. The nullable bool from the blocking
 * ShowDialog call is therefore true after OK and false after Cancel.
 */
using ElteNoPublic.Tools;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases;
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using SapsCommonResources;
using ElteNo;

namespace InstructorApplication
{
    public static class TextInputDialog
    {
        /// <summary>
        /// Every setter returns early on an equal value, so assigning the current value raises no
        /// change notification.
        /// </summary>
        private class Model : PropertyChangedBase, ITextInputDialog
        {
            Icon icon = SystemIcons.Question;
            public Icon Icon {
                get => icon;
                set {
                    if (icon == value) {
                        return;
                    }
                    // Clearing the cached image makes the next IconImageSource read rebuild it
                    // from the new icon; that is why both properties are notified.
                    icon = value;
                    iconImageSource = null;
                    NotifyPropertyChanged(() => Icon);
                    NotifyPropertyChanged(() => IconImageSource);
                }
            }
            BitmapImage iconImageSource;
            /// <summary>
            /// Built lazily on first read and then reused until Icon changes.
            /// </summary>
            public BitmapImage IconImageSource {
                get {
                    if (iconImageSource == null) {
                        iconImageSource = FromIcon(icon);
                    }
                    return iconImageSource;
                }
            }

            /// <summary>
            /// Renders the icon to a bitmap and encodes it as PNG into a memory stream. The stream
            /// is rewound to 0 before BitmapImage reads it; left at the end, the decoder would find
            /// no data.
            /// </summary>
            static BitmapImage FromIcon(Icon icon) {
                var ms = new MemoryStream();
                icon.ToBitmap().Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = ms;
                bitmapImage.EndInit();
                return bitmapImage;
            }

            /// <summary>
            /// Placeholder shown when the caller never sets a question.
            /// </summary>
            string question = "<empty>";
            public string Question {
                get => question;
                set {
                    if (question == value) {
                        return;
                    }
                    question = value;
                    NotifyPropertyChanged(() => Question);
                }
            }

            /// <summary>
            /// Initial title from assembly info; Create overwrites it with Tools.ProgramName.
            /// </summary>
            string title = AssemblyInfo.GetAssemblyInfo(AssemblyInfoEnum.TITLE);
            public string Title {
                get => title;
                set {
                    if (title == value) {
                        return;
                    }
                    title = value;
                    NotifyPropertyChanged(() => Title);
                }
            }

            string input;
            public string Input {
                get => input;
                set {
                    if (input == value) {
                        return;
                    }
                    input = value;
                    NotifyPropertyChanged(() => Input);
                }
            }
            
            string ok = ElteNo.Properties.Resources.DisableableMessage_Ok;
            public string Ok {
                get => ok;
                set {
                    if (ok == value) { return; }
                    ok = value;
                    NotifyPropertyChanged(() => Ok);
                }
            }

            string cancel = ElteNo.Properties.Resources.DisableableMessage_Cancel;
            public string Cancel {
                get => cancel;
                set {
                    if (cancel == value) { return; }
                    cancel = value;
                    NotifyPropertyChanged(() => Cancel);
                }
            }

            /// <summary>
            /// Assigned by the static ShowDialog. CloseAction does nothing while it is null, so OK
            /// or Cancel before the window is shown has no effect.
            /// </summary>
            public Action<bool> RequestClose { get; set; }
            void CloseAction(bool result) {
                if (RequestClose != null) {
                    RequestClose(result);
                }
            }

            void OkAction() {
                CloseAction(true);
            }

            void CancelAction() {
                CloseAction(false);
            }

            /// <summary>
            /// Both commands are created on first access and then reused; their parameter is
            /// ignored.
            /// </summary>
            RelayCommand okCommand;
            public ICommand OkCommand {
                get {
                    if (okCommand == null) {
                        okCommand = new RelayCommand((p) =>
                        {
                            OkAction();
                        });
                    }
                    return okCommand;
                }
            }

            RelayCommand cancelCommand;
            public ICommand CancelCommand {
                get {
                    if (cancelCommand == null) {
                        cancelCommand = new RelayCommand((p) =>
                        {
                            CancelAction();
                        });
                    }
                    return cancelCommand;
                }
            }

            public bool? ShowDialog() {
                return TextInputDialog.ShowDialog(this);
            }
        }

        public static ITextInputDialog Create() {
            return new Model {
                Title = Tools.ProgramName
            };
        }

        /// <summary>
        /// Expects the Model built by Create, since it sets RequestClose through a cast to Model.
        /// </summary>
        static bool? ShowDialog(ITextInputDialog vm) {
            var view = new TextInputDialogView(LleapEventHubHandlerService.Instance());
            (vm as Model).RequestClose = (bool dialogresult) => {
                // In WPF, setting DialogResult on a modal window becomes the return value of
                // view.ShowDialog below.
                view.DialogResult = dialogresult;
                view.Close();
            };
            view.Topmost = true;
            view.DataContext = vm;
            return view.ShowDialog();
        }        
    }
}
