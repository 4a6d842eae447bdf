/*
 * Repaints once a second while visible and draws an FHR band over a UA band. Samples builds each
 * curve from the current library's buffer over the last ten minutes of CTG time, one value a
 * second. PrepareToClose stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CtgStreaming;
using ElteNo;

namespace CtgGUI
{
    /// <summary>
    /// The CTG monitor pane: the fetal heart rate (FHR, 50 to 210 /min) over the uterine activity (UA, 0 to 100)
    /// of the last minutes of the session's CTG (CtgLibraryViewModel.Current), redrawn every second.
    /// </summary>
    public class CtgMonitorControl : GenericUserControl
    {
        public const int WindowMs = 10 * 60 * 1000;
        public const int DrawPeriodMs = 1000;

        private readonly Timer redraw = new Timer { Interval = DrawPeriodMs };

        public CtgMonitorControl(Form parent) : base(parent)
        {
            DisplayStyle = DisplayStyleEnum.NoGradient;
            BackColor = Color.White;
            MinimumSize = new Size(300, 200);
            // Hidden panes skip the repaint.
            redraw.Tick += (s, e) => { if (Visible) Invalidate(); };
            redraw.Start();
        }

        /// <summary>The samples of a curve over the window ending at the CTG's time, one a second (gaps as NaN).</summary>
        public static List<double> Samples(string curveId)
        {
            var library = CtgLibraryViewModel.Current;
            var buffer = library?.Data?.GetBuffer(curveId);
            if (buffer == null)
                return new List<double>();
            int to = library.Time;
            // The start is clamped at 0. At Time 90000 the window is 0 to 90000, so the curve
            // fills roughly the first 90 of 600 slots.
            int from = Math.Max(0, to - WindowMs);
            // double.MaxValue becomes NaN, which DrawCurve draws as a break.
            return buffer.GetSamplesArray(from, to, DrawPeriodMs).Select(v => v == double.MaxValue ? double.NaN : v).ToList();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var area = ClientRectangle;
            area.Inflate(-8, -8);
            if (area.Width <= 0 || area.Height <= 0)
                return;
            // FHR gets two thirds of the height less 4, and UA the rest below an 8-pixel gap: an
            // area 300 high gives 196 and 96.
            var fhr = new Rectangle(area.X, area.Y, area.Width, area.Height * 2 / 3 - 4);
            var ua = new Rectangle(area.X, fhr.Bottom + 8, area.Width, area.Bottom - fhr.Bottom - 8);
            DrawCurve(e.Graphics, fhr, "FHR", 50, 210, Pens.Red);
            DrawCurve(e.Graphics, ua, "UA", 0, 100, Pens.Blue);
        }

        private void DrawCurve(Graphics g, Rectangle r, string curveId, double min, double max, Pen pen)
        {
            g.DrawRectangle(Pens.LightGray, r);
            g.DrawString(curveId, Font, Brushes.Gray, r.X + 2, r.Y + 2);
            var samples = Samples(curveId);
            // There are 600 slots, so each sample's x is i/600 of the width.
            int count = WindowMs / DrawPeriodMs;
            PointF? last = null;
            for (int i = 0; i < samples.Count; i++)
            {
                double v = samples[i];
                if (double.IsNaN(v))
                {
                    // Dropping the last point keeps a line from bridging the gap.
                    last = null;
                    continue;
                }
                // The value is clamped to min..max and scaled up from the bottom: FHR 130 in a
                // 160-pixel band sits 80 pixels up.
                var point = new PointF(r.X + (float)r.Width * i / count,
                    r.Bottom - (float)(r.Height * (Math.Max(min, Math.Min(max, v)) - min) / (max - min)));
                if (last.HasValue)
                    g.DrawLine(pen, last.Value, point);
                last = point;
            }
        }

        public override void PrepareToClose()
        {
            redraw.Stop();
        }
    }
}
