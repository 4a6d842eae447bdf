using System.Windows;
using System.Windows.Input;

namespace ElteNoWPF.Controls
{
    /// <summary>
    /// IsFocused on an element, bound to a view model's flag: the element takes the keyboard focus when the flag turns
    /// true, and the flag turns false when the element loses the keyboard focus.
    /// </summary>
    public static class FocusBehavior
    {
        public static readonly DependencyProperty IsFocusedProperty = DependencyProperty.RegisterAttached(
            "IsFocused", typeof(bool), typeof(FocusBehavior),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IsFocusedChanged));

        public static bool GetIsFocused(DependencyObject element) => (bool)element.GetValue(IsFocusedProperty);

        public static void SetIsFocused(DependencyObject element, bool value) => element.SetValue(IsFocusedProperty, value);

        private static void IsFocusedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is UIElement element) || !(bool)e.NewValue)
                return;
            element.LostKeyboardFocus -= LostKeyboardFocus;
            element.LostKeyboardFocus += LostKeyboardFocus;
            element.Focus();
            Keyboard.Focus(element);
        }

        private static void LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ((DependencyObject)sender).SetCurrentValue(IsFocusedProperty, false);
        }
    }
}
