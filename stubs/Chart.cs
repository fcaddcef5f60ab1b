// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's copy throws as soon as a chart
// area is added. This one keeps its areas and series and draws each series bound to its data source
// as a plain line, with only the members SOLNOTOR calls.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// How a series is drawn.
    /// </summary>
    public enum SeriesChartType
    {
        /// <summary>As a line.</summary>
        Line
    }

    /// <summary>
    /// An area of a chart in which series are drawn.
    /// </summary>
    public class ChartArea
    {
        /// <summary>Gets or sets the name of the area.</summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// A series of points read from the chart's data source.
    /// </summary>
    public class Series
    {
        /// <summary>Gets or sets the name of the area the series is drawn in.</summary>
        public string ChartArea { get; set; }

        /// <summary>Gets or sets how the series is drawn.</summary>
        public SeriesChartType ChartType { get; set; }

        /// <summary>Gets or sets the name of the series.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the data member that holds the X values.</summary>
        public string XValueMember { get; set; }

        /// <summary>Gets or sets the data member that holds the Y values.</summary>
        public string YValueMembers { get; set; }
    }

    /// <summary>
    /// A chart that draws its series from its data source each time it is painted.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Initializes a new instance of the Chart class.
        /// </summary>
        public Chart()
        {
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
        }

        /// <summary>Gets the areas of the chart.</summary>
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();

        /// <summary>Gets the series of the chart.</summary>
        public Collection<Series> Series { get; } = new Collection<Series>();

        /// <summary>Gets or sets the list the series read their points from.</summary>
        public object DataSource { get; set; }

        /// <summary>Begins the initialization by the designer code.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the initialization by the designer code.</summary>
        public void EndInit()
        {
        }

        /// <summary>
        /// Draws the axes and each series as a line through its points.
        /// </summary>
        /// <param name="e">Paint arguments.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle plot = new Rectangle(60, 10, this.Width - 80, this.Height - 40);
            e.Graphics.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            e.Graphics.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            foreach (Series series in this.Series)
            {
                List<KeyValuePair<object, double>> points = this.ReadPoints(series);
                if (points.Count == 0)
                {
                    continue;
                }

                double top = Math.Max(points.Max(p => p.Value), 1);
                float step = points.Count > 1 ? (float)plot.Width / (points.Count - 1) : 0;
                PointF[] drawn = points.Select((p, i) => new PointF(plot.Left + (i * step), plot.Bottom - (float)(p.Value / top * plot.Height))).ToArray();
                if (drawn.Length > 1)
                {
                    e.Graphics.DrawLines(Pens.SteelBlue, drawn);
                }

                for (int i = 0; i < drawn.Length; i++)
                {
                    e.Graphics.FillEllipse(Brushes.SteelBlue, drawn[i].X - 3, drawn[i].Y - 3, 6, 6);
                    string label = points[i].Key is DateTime date ? date.ToShortDateString() : Convert.ToString(points[i].Key);
                    e.Graphics.DrawString(label, this.Font, Brushes.Black, Math.Min(drawn[i].X - 20, this.Width - 80), plot.Bottom + 4);
                }

                e.Graphics.DrawString(top.ToString("0.##"), this.Font, Brushes.Black, 2, plot.Top);
            }
        }

        /// <summary>
        /// Reads the X and Y values of a series from the items of the data source.
        /// </summary>
        /// <param name="series">The series.</param>
        /// <returns>The points in the order of the data source.</returns>
        private List<KeyValuePair<object, double>> ReadPoints(Series series)
        {
            var points = new List<KeyValuePair<object, double>>();
            if (!(this.DataSource is IEnumerable items))
            {
                return points;
            }

            foreach (object item in items)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                object y = properties[series.YValueMembers]?.GetValue(item);
                if (y != null && y != DBNull.Value)
                {
                    points.Add(new KeyValuePair<object, double>(properties[series.XValueMember]?.GetValue(item), Convert.ToDouble(y)));
                }
            }

            return points;
        }
    }
}
