// Stand-in for Steema's TeeChart for .NET (Steema.TeeChart.TChart), which no registry here
// serves. It holds only what PCSpaceCheck's frmMain sets and calls: it draws the header,
// each series and a legend of the first series' points, and raises ClickSeries for a click
// on a point. Settings that change nothing drawn here are plain properties.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Steema.TeeChart
{
    public enum LegendStyles { Palette }

    public enum LegendSymbolSize { Pixels }

    public enum LegendTextStyles { Plain }

    public class ChartBrush
    {
        public Color Color { get; set; }
    }

    public class ChartPen
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>
    /// Shadow settings are only stored in this stub and nothing draws a shadow, unlike TeeChart,
    /// which draws one when Visible is true.
    /// </summary>
    public class Shadow
    {
        public ChartBrush Brush { get; } = new ChartBrush();
        public bool Visible { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
    }

    public class ChartFont
    {
        public ChartBrush Brush { get; } = new ChartBrush { Color = Color.Black };
        public Shadow Shadow { get; } = new Shadow();
        public float SizeFloat { get; set; } = 8F;
        public int Size { get { return (int)SizeFloat; } set { SizeFloat = value; } }
        public GraphicsUnit Unit { get; set; }
        public bool Bold { get; set; }

        internal Font create()
        {
            return new Font(FontFamily.GenericSansSerif, SizeFloat, Bold ? FontStyle.Bold : FontStyle.Regular);
        }
    }

    /// <summary>
    /// A text of the chart: its header, footers, legend title and axis labels.
    /// </summary>
    public class Title
    {
        private string[] lines = new string[0];
        internal Control Owner;

        public ChartFont Font { get; } = new ChartFont();
        public Shadow Shadow { get; } = new Shadow();
        public ChartPen Pen { get; } = new ChartPen();
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;

        public string[] Lines
        {
            get { return lines; }
            set
            {
                lines = value;
                if (Owner != null) Owner.Invalidate();
            }
        }

        public string Text
        {
            get { return string.Join(Environment.NewLine, lines); }
            set { Lines = value.Split(new[] { Environment.NewLine }, StringSplitOptions.None); }
        }
    }

    public class Grid
    {
        public DashStyle Style { get; set; }
        public double ZPosition { get; set; }
    }

    public class Axis
    {
        public bool Automatic { get; set; }
        public bool Visible { get; set; } = true;
        public Grid Grid { get; } = new Grid();
        public Title Labels { get; } = new Title();
        public Title Title { get; } = new Title();
    }

    public class Axes
    {
        public Axis Bottom { get; } = new Axis();
        public Axis Depth { get; } = new Axis();
        public Axis DepthTop { get; } = new Axis();
        public Axis Left { get; } = new Axis();
        public Axis Right { get; } = new Axis();
        public Axis Top { get; } = new Axis();
    }

    public class Aspect
    {
        public int Chart3DPercent { get; set; }
        public int Elevation { get; set; }
        public double ElevationFloat { get; set; }
        public bool Orthogonal { get; set; }
        public int Perspective { get; set; }
        public int Rotation { get; set; }
        public double RotationFloat { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public int VertOffset { get; set; }
        /// <summary>
        /// Only stored, so this stub always draws flat, whereas TeeChart draws in 3D when View3D is
        /// true, using Rotation, Elevation and the other Aspect settings.
        /// </summary>
        public bool View3D { get; set; }
        public int Zoom { get; set; } = 100;
    }

    public class LegendSymbol
    {
        public bool DefaultPen { get; set; }
        public bool Squared { get; set; }
        public int Width { get; set; } = 20;
        public LegendSymbolSize WidthUnits { get; set; }
    }

    public class Legend
    {
        public ChartBrush Brush { get; } = new ChartBrush { Color = Color.White };
        public ChartFont Font { get; } = new ChartFont();
        public Shadow Shadow { get; } = new Shadow();
        public LegendSymbol Symbol { get; } = new LegendSymbol();
        public Title Title { get; } = new Title();
        public LegendStyles LegendStyle { get; set; }
        public LegendTextStyles TextStyle { get; set; }
        public bool Transparent { get; set; }
    }

    public class Panel
    {
        public ChartBrush Brush { get; } = new ChartBrush { Color = SystemColors.Control };
        public Shadow Shadow { get; } = new Shadow();
        public double MarginBottom { get; set; }
        public double MarginLeft { get; set; }
        public double MarginRight { get; set; }
        public double MarginTop { get; set; }
    }

    public class Wall
    {
        public bool AutoHide { get; set; }
        public Shadow Shadow { get; } = new Shadow();
    }

    public class Walls
    {
        public Wall Back { get; } = new Wall();
        public Wall Bottom { get; } = new Wall();
        public Wall Left { get; } = new Wall();
        public Wall Right { get; } = new Wall();
    }

    public class Zoom
    {
        public int MinPixels { get; set; }
    }

    public class SeriesCollection : Collection<Styles.Series>
    {
        private readonly TChart chart;

        internal SeriesCollection(TChart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Styles.Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class TChart : Control
    {
        public delegate void SeriesEventHandler(object sender, Styles.Series s, int valueIndex, MouseEventArgs e);

        public event SeriesEventHandler ClickSeries;

        public Aspect Aspect { get; } = new Aspect();
        public Axes Axes { get; } = new Axes();
        public Title Header { get; } = new Title();
        public Title SubHeader { get; } = new Title();
        /// <summary>
        /// SubHeader, Footer and SubFooter are kept but never drawn here, unlike TeeChart, which
        /// shows these titles. Only Header gets an Owner, so only its changes repaint.
        /// </summary>
        public Title Footer { get; } = new Title();
        public Title SubFooter { get; } = new Title();
        public Legend Legend { get; } = new Legend();
        public Panel Panel { get; } = new Panel();
        public Walls Walls { get; } = new Walls();
        public Zoom Zoom { get; } = new Zoom();
        public SeriesCollection Series { get; }

        public TChart()
        {
            Series = new SeriesCollection(this);
            Header.Owner = this;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = Aspect.SmoothingMode;
            g.TextRenderingHint = Aspect.TextRenderingHint;
            using (SolidBrush back = new SolidBrush(Panel.Brush.Color)) g.FillRectangle(back, ClientRectangle);

            Rectangle area = Rectangle.FromLTRB((int)(Width * Panel.MarginLeft / 100), (int)(Height * Panel.MarginTop / 100),
                Width - (int)(Width * Panel.MarginRight / 100), Height - (int)(Height * Panel.MarginBottom / 100));

            using (Font font = Header.Font.create())
            using (SolidBrush brush = new SolidBrush(Header.Font.Brush.Color))
            using (StringFormat format = new StringFormat { Alignment = Header.Alignment })
            {
                int height = (int)g.MeasureString(Header.Text, font, area.Width).Height + 4;
                g.DrawString(Header.Text, font, brush, new RectangleF(area.X, area.Y, area.Width, height), format);
                area = Rectangle.FromLTRB(area.Left, area.Top + height, area.Right, area.Bottom);
            }

            if (Series.Count == 0) return;
            area = Rectangle.FromLTRB(area.Left, area.Top, drawLegend(g, area, Series[0]) - 8, area.Bottom);

            int side = Math.Min(area.Width, area.Height) * Aspect.Zoom / 100;
            Rectangle pie = new Rectangle(area.X + (area.Width - side) / 2, area.Y + (area.Height - side) / 2, side, side);
            foreach (Styles.Series s in Series) s.draw(g, pie);
        }

        //Draws the labels of the series' points beside their colours at the right of area, and gives the legend's left edge

        private int drawLegend(Graphics g, Rectangle area, Styles.Series series)
        {
            using (Font font = Legend.Font.create())
            using (SolidBrush textBrush = new SolidBrush(Legend.Font.Brush.Color))
            {
                int symbol = Legend.Symbol.Width;
                int lineHeight = Math.Max(font.Height, Legend.Symbol.Squared ? symbol : 0) + 2;
                int textWidth = 0;
                for (int i = 0; i < series.Count; i++) textWidth = Math.Max(textWidth, (int)g.MeasureString(series[i].Label, font).Width + 1);

                Rectangle box = new Rectangle(area.Right - symbol - textWidth - 12, area.Y + Math.Max(0, (area.Height - lineHeight * series.Count) / 2), symbol + textWidth + 12, lineHeight * series.Count + 4);
                if (series.Count == 0) return box.X;
                if (!Legend.Transparent)
                {
                    using (SolidBrush back = new SolidBrush(Legend.Brush.Color)) g.FillRectangle(back, box);
                }

                for (int i = 0; i < series.Count; i++)
                {
                    int y = box.Y + 2 + i * lineHeight;
                    Rectangle mark = new Rectangle(box.X + 4, y + 1, symbol, Legend.Symbol.Squared ? symbol : lineHeight - 4);
                    using (SolidBrush colour = new SolidBrush(series[i].Color)) g.FillRectangle(colour, mark);
                    g.DrawRectangle(Pens.Black, mark);
                    g.DrawString(series[i].Label, font, textBrush, box.X + symbol + 8, y + (lineHeight - font.Height) / 2);
                }
                return box.X;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (Styles.Series s in Series)
            {
                int index = s.clicked(e.Location);
                if (index < 0) continue;
                if (ClickSeries != null) ClickSeries(this, s, index, e);
                return;
            }
        }
    }
}
