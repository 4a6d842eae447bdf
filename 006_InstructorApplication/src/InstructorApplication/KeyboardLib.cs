/*
 * Catches key presses across the whole application by hooking WPF's InputManager before input is
 * routed, and turns a fixed set of keys into messages published through Messenger. Nothing happens
 * until SetupKeyboardHook has run; after that, each staged key event flows through
 * Current_PreNotifyInput into KeyPreview. KeyPreview drops key-ups, repeated deliveries of the
 * same event, and events at the timestamp marked by IgnoreNextKeys. It then maps Space, F1–F4,
 * F9–F11 and Escape to their events. Space is skipped while a control tagged ConsumesSpace has
 * focus or while the key target lies outside MainWindow.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using ElteNoWPF.EventViews;
using System.Windows.Forms;
using ObsaVex;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace InstructorApplication
{
    internal static class KeyboardLib
    {
        private const string TagConsumesSpace = "ConsumesSpace";

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern IntPtr GetFocus();

        /// <summary>
        /// GetFocus returns the handle focused on the calling thread, and Control.FromHandle yields
        /// a WinForms control only when that handle belongs to one. A null result therefore sends
        /// KeyPreview on to the WPF focus check.
        /// </summary>
        private static Control GetFocusedWinformsControl()

        {
            var focused = GetFocus();
            if (focused != IntPtr.Zero)
                return Control.FromHandle(focused);
            else
                return null;
        }

        private static int lastInputHash = 0;

        /// <summary>
        /// XORs the timestamp, Key and SystemKey with one of two constants each for IsDown and
        /// IsUp. The same event delivered again yields the same value, which is all the duplicate
        /// check relies on.
        /// </summary>
        private static int GetHash(KeyEventArgs a)
        {
            return a.Timestamp ^ ((int)(a.Key) ^ ((int)(a.SystemKey))) ^ (a.IsDown ? 1324 : 5523) ^ (a.IsUp ? 4234 : 3242);
        }

        private static void KeyPreview(KeyEventArgs input)
        {
            // Matches only when the event timestamp equals exactly the tick count saved by
            // IgnoreNextKeys.
            if (input.Timestamp == ignoreKeysAtTimestamp)
                return;

            if (!input.IsDown)
                return; // We're only interested when button is pressed
            // While Alt is held, WPF reports Key.System with the real key in SystemKey, so Alt+F4
            // arrives here as F4.
            var key = (input.Key == Key.System) ? input.SystemKey : input.Key;

            var hash = GetHash(input);
            // Only the immediately previous event is remembered, so a repeat that comes after a
            // different event passes again.
            var alreadyProcessed = (hash == lastInputHash);
            lastInputHash = hash;

            if (alreadyProcessed)
            {
                return; //Only process input once per input, but this event is called once per object. if they object hasn't changed, skip the call. 
            }

            if (key == Key.Space) // Special case: Spacebar used to pause/record, but only when GUI isn't used in that moment
            {
                // Check if winforms control has the focus (Common.xaml, EditManikinName, etc.)
                var winforms = GetFocusedWinformsControl();
                if (winforms != null)
                {
                    if ((winforms.Tag as string) == TagConsumesSpace)
                        return;
                }
                // Check if WPF control has the focus
                else if ((Keyboard.FocusedElement as System.Windows.FrameworkElement)?.Tag as string == TagConsumesSpace)
                    return;

                // Check if target of input is TagConsumesSpace
                if (input.KeyboardDevice != null && (input.KeyboardDevice.Target != null))
                {
                    IInputElement target = input.KeyboardDevice.Target;
                    var window = Window.GetWindow(target as DependencyObject);
                    // A space typed into any window other than MainWindow never toggles pause.
                    if (!(window is MainWindow))
                        return;

                    if ((target as FrameworkElement)?.Tag as string == TagConsumesSpace)
                        return;
                }

                Messenger.Publish(EventEnum.TogglePaused);
                // Marking the event handled keeps the space from also acting on the focused
                // control.
                input.Handled = true;
            }
            else if (key == Key.F1)
            {
                Messenger.Publish(EventEnum.Help);
                input.Handled = true;
            }
            else if (key == Key.F2)
            {
                Messenger.Publish(EventEnum.BackToLastLayout);
                input.Handled = true;
            }
            else if (key == Key.F3)
            {
                Messenger.Publish(EventEnum.ToggleAllowLayout);
                input.Handled = true;
            }
            else if (key == Key.F4)
            {
                if (input.KeyboardDevice.IsKeyDown(Key.LeftAlt) || input.KeyboardDevice.IsKeyDown(Key.RightAlt))
                    Messenger.Publish(EventEnum.Exit);
                else
                    Messenger.Publish(EventEnum.AddComment);

                input.Handled = true;
            }
            else if (key == Key.F9)
            {
                Messenger.Publish(EventSearchEnum.Search);
                input.Handled = true;
            }
            else if (key == Key.F10)
            {
                Messenger.Publish(EventEnum.SimStore2020SupportMaterial);
                input.Handled = true;
            }
            else if (key == Key.F11)
            {
                Messenger.Publish(EventEnum.ToggleFullScreen);
                input.Handled = true;
            }
            else if (key == Key.Escape)
            {
                // Unlike the other keys, Escape is left unhandled, so it still reaches the focused
                // element.
                Messenger.Publish(EventEnum.ExitFullScreen);
            }
        }

        private static void Current_PreNotifyInput(object sender, NotifyInputEventArgs e)
        {
            var staging = e.StagingItem;
            if (staging == null)
                return;
            var inputEventArgs = staging.Input as KeyEventArgs;
            if (inputEventArgs == null)
                return;

            KeyPreview(inputEventArgs);
        }

        private static int ignoreKeysAtTimestamp = -1;

        internal static void IgnoreNextKeys()
        {
            ignoreKeysAtTimestamp = Environment.TickCount;
        }

        public static void SetupKeyboardHook()
        {
            InputManager.Current.PreNotifyInput += Current_PreNotifyInput;
        }
    }
}
