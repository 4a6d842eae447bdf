/*
 * Draws a black background and, over it, a line through the bound values spread evenly across the
 * width, each clamped to Minimum..Maximum and mapped so that Maximum is at the top. Changing
 * Values moves the collection-change subscription to the new collection, and each change of an
 * observable collection invalidates the visual so that the line is redrawn.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace ElteNoWPF.GenericLiveStripChart
{
    /// <summary>A live strip chart: the latest values (oldest left) drawn as a line between Minimum and Maximum.</summary>
    public class StripChart : FrameworkElement
    {
        public static readonly DependencyProperty ValuesProperty = DependencyProperty.Register(nameof(Values), typeof(IEnumerable), typeof(StripChart),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnValuesChanged));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(nameof(Minimum), typeof(double), typeof(StripChart),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(nameof(Maximum), typeof(double), typeof(StripChart),
            new FrameworkPropertyMetadata(100.0, FrameworkPropertyMetadataOptions.AffectsRender));

        public IEnumerable Values { get => (IEnumerable)GetValue(ValuesProperty); set => SetValue(ValuesProperty, value); }
        public double Minimum { get => (double)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }
        public double Maximum { get => (double)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }

        private static void OnValuesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (StripChart)d;
            // Unhooking the old collection stops a replaced collection from still triggering
            // redraws of this chart.
            if (e.OldValue is INotifyCollectionChanged oldValues)
                oldValues.CollectionChanged -= chart.OnCollectionChanged;
            if (e.NewValue is INotifyCollectionChanged newValues)
                newValues.CollectionChanged += chart.OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(Brushes.Black, null, new Rect(RenderSize));
            var values = Values?.Cast<object>().Select(v => System.Convert.ToDouble(v)).ToList();
            if (values == null || values.Count < 2 || Maximum <= Minimum)
                return;
            var geometry = new StreamGeometry();
            using (var context = geometry.Open())
            {
                for (int i = 0; i < values.Count; i++)
                {
                    // x runs from 0 to the full width. For y, with Minimum 0, Maximum 100 and a
                    // height of 200, a value of 25 gives 200*(1-0.25)=150, and a value of 120 is
                    // clamped to 100, giving 0 (the top).
                    var point = new Point(RenderSize.Width * i / (values.Count - 1),
                        RenderSize.Height * (1 - (System.Math.Max(Minimum, System.Math.Min(Maximum, values[i])) - Minimum) / (Maximum - Minimum)));
                    // The first point starts an open, unfilled figure, and each later point adds a
                    // stroked line segment.
                    if (i == 0)
                        context.BeginFigure(point, false, false);
                    else
                        context.LineTo(point, true, false);
                }
            }
            dc.DrawGeometry(null, new Pen(Brushes.LimeGreen, 1.5), geometry);
        }
    }
}
