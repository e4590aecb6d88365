// Stand-in for the series of Steema's TeeChart for .NET (Steema.TeeChart.Styles), which no
// registry here serves: a series of labelled, coloured values, and the Pie that draws them
// as slices and finds the slice under a point. Only what PCSpaceCheck's frmMain uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("PCSpaceCheck.Tests")]

namespace Steema.TeeChart.Styles
{
    public enum ArrowHeadStyles { None }

    public enum PointerStyles { Rectangle }

    public enum ValueListOrder { Ascending }

    [Serializable]
    public class StringList : List<string>
    {
    }

    public class ValueList
    {
        public string DataMember { get; set; }
        public ValueListOrder Order { get; set; }
    }

    public class Callout
    {
        public ArrowHeadStyles ArrowHead { get; set; }
        public int ArrowHeadSize { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public int Distance { get; set; }
        public bool Draw3D { get; set; }
        public int Length { get; set; }
        public PointerStyles Style { get; set; }
    }

    public class Marks
    {
        public Callout Callout { get; } = new Callout();
        public ChartFont Font { get; } = new ChartFont();
        /// <summary>
        /// Only stored in this stub, so no marks are drawn, whereas TeeChart draws a labelled mark
        /// beside each point when Visible is true.
        /// </summary>
        public bool Visible { get; set; }
    }

    public class SeriesPoint
    {
        internal double Value;
        internal Color Color;

        public string Label { get; set; }
    }

    public class Series
    {
        private readonly List<SeriesPoint> points = new List<SeriesPoint>();
        internal TChart Chart;

        public ChartBrush Brush { get; } = new ChartBrush();
        public Marks Marks { get; } = new Marks();
        public Shadow Shadow { get; } = new Shadow();
        public ValueList XValues { get; } = new ValueList();
        public ValueList YValues { get; } = new ValueList();
        public StringList Labels { get; set; } = new StringList();
        public string LabelMember { get; set; }
        public string Title { get; set; }

        public SeriesPoint this[int index]
        {
            get { return points[index]; }
        }

        internal int Count
        {
            get { return points.Count; }
        }

        public void Add(double value, string label, Color color)
        {
            points.Add(new SeriesPoint { Value = value, Label = label, Color = color });
            if (Chart != null) Chart.Invalidate();
        }

        //With no colour given, each point gets one of its own

        public void Add(double value, string label)
        {
            int i = points.Count + 1;
            Add(value, label, Color.FromArgb(40 + i * 97 % 200, 40 + i * 57 % 200, 40 + i * 151 % 200));
        }

        public void Clear()
        {
            points.Clear();
            if (Chart != null) Chart.Invalidate();
        }

        internal virtual void draw(Graphics g, Rectangle bounds)
        {
        }

        internal virtual int clicked(Point p)
        {
            return -1;
        }
    }

    public class Pie : Series
    {
        private Rectangle bounds;

        /// <summary>
        /// Only stored here. TChart's OnPaint hands the pie a square, so it is always round, while
        /// in TeeChart Circled decides whether the pie stays round in a chart that is not square.
        /// </summary>
        public bool Circled { get; set; }

        //Each value is a slice in proportion to the total, clockwise from three o'clock

        internal override void draw(Graphics g, Rectangle bounds)
        {
            this.bounds = bounds;
            double total = this.total();
            if (total <= 0) return;

            double start = 0;
            for (int i = 0; i < Count; i++)
            {
                float sweep = (float)(this[i].Value * 360 / total);
                using (SolidBrush brush = new SolidBrush(this[i].Color)) g.FillPie(brush, bounds, (float)start, sweep);
                start += sweep;
            }
        }

        private double total()
        {
            double total = 0;
            for (int i = 0; i < Count; i++) total += this[i].Value;
            return total;
        }

        internal override int clicked(Point p)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0) return -1;
            double dx = (p.X - bounds.X - bounds.Width / 2.0) / (bounds.Width / 2.0);
            double dy = (p.Y - bounds.Y - bounds.Height / 2.0) / (bounds.Height / 2.0);
            if (dx * dx + dy * dy > 1) return -1;

            double total = this.total();
            double angle = (Math.Atan2(dy, dx) * 180 / Math.PI + 360) % 360;

            double end = 0;
            for (int i = 0; i < Count; i++)
            {
                end += this[i].Value * 360 / total;
                if (angle < end) return i;
            }
            return -1;
        }
    }
}
