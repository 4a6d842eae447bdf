using System;
using System.Windows;
using System.Windows.Controls;

namespace ElteNoWPF.Controls
{
    /// <summary>
    /// Hosts a pane's content and tells its owner when the content wants more room than the pane gives it
    /// (the pane's size, the content's desired size), so that the owner can grow the pane.
    /// </summary>
    public class SizeConstraintsAlerter : ContentControl
    {
        private readonly Action<Size, Size> tooSmall;

        public SizeConstraintsAlerter(object content, Action<Size, Size> tooSmall)
        {
            this.tooSmall = tooSmall;
            Content = content;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Stretch;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            Size desired = base.MeasureOverride(new Size(double.PositiveInfinity, double.PositiveInfinity));
            if (desired.Width > constraint.Width || desired.Height > constraint.Height)
                tooSmall?.Invoke(constraint, desired);
            return base.MeasureOverride(constraint);
        }
    }
}
