/*
 * Stand-in for the DevExpress chart control (XtraCharts), built on System.Windows.Forms and drawn
 * by ZedGraph. ChartControl keeps DevExpress' object model (series with points or a bound data
 * source, an XY diagram with axes and constant lines, titles, legend) and on every paint builds a
 * ZedGraph pane from it: line/area/bar series over DateTime, string or numeric arguments, point
 * labels and axis labels from the "{V:fmt}"/"{A:fmt}" text patterns, constant lines as dashed
 * lines across the chart. Only the members the program's files call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using ZedGraph;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Imitates XtraCharts by rebuilding a ZedGraph pane from the series and diagram on every
    /// paint, so nothing is cached between repaints and collection changes only request an
    /// Invalidate. Unlike DevExpress, crosshair, tooltip, scrolling, zooming, scale-option and
    /// side-margin settings are stored but never read, and only the first value of each point is
    /// drawn.
    /// </summary>
    public enum ViewType { Bar, Line, Area, Point, Spline }

    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }

    public enum ScaleMode { Automatic, Continuous, Manual }

    public enum DateTimeMeasureUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }

    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }

    public enum ResolveOverlappingMode { Default, None, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }

    /// <summary>图表控件：按 DevExpress 对象模型保存，绘制时交给 ZedGraph</summary>
    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Teal };
        private Diagram diagram;

        public ChartControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            Series = new SeriesCollection(this);
            Diagram = new XYDiagram();
        }

        public Diagram Diagram
        {
            get => diagram;
            set { diagram = value; if (value != null) value.Chart = this; Changed(); }
        }

        public Legend Legend { get; } = new Legend();

        public SeriesCollection Series { get; }

        public Series[] SeriesSerializable
        {
            get => Series.ToArray();
            set { Series.Clear(); foreach (var s in value) Series.Add(s); }
        }

        public SeriesBase SeriesTemplate { get; } = new SeriesBase();

        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();

        public void BeginInit() { }

        public void EndInit() { Changed(); }

        /// <summary>数据或设置变化：重绘（可从任意线程调用）</summary>
        internal void Changed()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(Invalidate));
            }
            else
            {
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ClientSize.Width < 20 || ClientSize.Height < 20)
            {
                return;
            }
            var pane = BuildPane(e.Graphics);
            pane.Draw(e.Graphics);
        }

        private GraphPane BuildPane(Graphics g)
        {
            var pane = new GraphPane(new RectangleF(0, 0, ClientSize.Width, ClientSize.Height), string.Join(" ", Titles.Select(t => t.Text)), "", "");
            pane.IsFontsScaled = false;
            pane.Border.IsVisible = false;
            pane.Title.IsVisible = Titles.Count > 0;
            pane.Title.FontSpec.Size = 12;
            pane.XAxis.Title.IsVisible = pane.YAxis.Title.IsVisible = false;
            pane.XAxis.Scale.FontSpec.Size = pane.YAxis.Scale.FontSpec.Size = 9;
            pane.XAxis.MajorGrid.IsVisible = pane.YAxis.MajorGrid.IsVisible = true;
            pane.XAxis.MajorGrid.Color = pane.YAxis.MajorGrid.Color = Color.Gainsboro;
            // Legend.Name and each series' LegendName and LegendTextPattern are not read here;
            // ZedGraph lists every series by its Name in a single legend.
            pane.Legend.IsVisible = Legend.Visibility != DefaultBoolean.False;
            pane.Legend.FontSpec.Size = 9;

            var xy = Diagram as XYDiagram;
            // XY 图按参数顺序连线（文字参数保持原顺序）
            var data = Series.Select(s => new { s, points = s.GetPoints() })
                .Select(d => new { d.s, points = d.points.Any(p => p.Argument is string) ? d.points : d.points.OrderBy(p => p.Argument is DateTime t ? t.ToOADate() : Convert.ToDouble(p.Argument, CultureInfo.InvariantCulture)).ToList() })
                .ToList();
            var first = data.SelectMany(d => d.points).Select(p => p.Argument).FirstOrDefault(a => a != null);
            var labels = new List<string>();
            if (first is DateTime)
            {
                pane.XAxis.Type = AxisType.Date;
                pane.XAxis.Scale.Format = Pattern.ToFormat(xy?.AxisX.Label.TextPattern, "A") ?? "HH:mm";
            }
            else if (first is string)
            {
                pane.XAxis.Type = AxisType.Text;
                labels = data.SelectMany(d => d.points).Select(p => p.Argument.ToString()).Distinct().ToList();
                pane.XAxis.Scale.TextLabels = labels.ToArray();
            }
            var yFormat = Pattern.ToFormat(xy?.AxisY.Label.TextPattern, "V");
            if (yFormat != null)
            {
                pane.YAxis.Scale.Format = yFormat;
            }

            double max = double.MinValue, min = double.MaxValue;
            int index = 0;
            foreach (var d in data)
            {
                var list = new PointPairList();
                foreach (var p in d.points)
                {
                    double x = p.Argument is DateTime t ? new XDate(t).XLDate
                        : p.Argument is string s ? labels.IndexOf(s) + 1
                        : Convert.ToDouble(p.Argument, CultureInfo.InvariantCulture);
                    double y = p.Values.Length > 0 ? p.Values[0] : 0;
                    list.Add(x, y);
                    max = Math.Max(max, y);
                    min = Math.Min(min, y);
                    if (d.s.LabelsVisibility == DefaultBoolean.True)
                    {
                        var text = new TextObj(Pattern.Format(d.s.Label.TextPattern ?? "{V}", p.Argument, y), x, y, CoordType.AxisXYScale, AlignH.Center, AlignV.Bottom);
                        text.FontSpec.Size = 8;
                        text.FontSpec.Border.IsVisible = false;
                        text.FontSpec.Fill.IsVisible = false;
                        pane.GraphObjList.Add(text);
                    }
                }
                var view = d.s.View ?? SeriesTemplate.View;
                var color = view != null && !view.Color.IsEmpty ? view.Color : Palette[index++ % Palette.Length];
                if (view is BarSeriesView)
                {
                    pane.AddBar(d.s.Name, list, color).Bar.Fill = new Fill(color);
                }
                else
                {
                    // MarkerOptions.Size is never read, so markers use ZedGraph's default symbol
                    // size rather than the size DevExpress would apply.
                    bool markers = (view as LineSeriesView)?.MarkerVisibility == DefaultBoolean.True
                        || (view as AreaSeriesView)?.MarkerVisibility == DefaultBoolean.True;
                    // 只有一个点时画出该点
                    var curve = pane.AddCurve(d.s.Name, list, color, markers || list.Count == 1 ? SymbolType.Circle : SymbolType.None);
                    curve.Symbol.Fill = new Fill(color);
                    if (view is AreaSeriesView area)
                    {
                        curve.Line.Fill = new Fill(Color.FromArgb(255 - area.Transparency, color));
                    }
                }
            }

            var xs = pane.CurveList.SelectMany(c => Enumerable.Range(0, c.Points.Count).Select(i => c.Points[i].X)).Distinct().ToList();
            if (xs.Count == 1 && pane.XAxis.Type != AxisType.Text)
            {
                // 所有点同一参数：两边各留一段，否则坐标轴没有范围
                double margin = pane.XAxis.Type == AxisType.Date ? 1 / 24.0 : 1;
                pane.XAxis.Scale.Min = xs[0] - margin;
                pane.XAxis.Scale.Max = xs[0] + margin;
            }
            if (xy != null)
            {
                foreach (var line in xy.AxisY.ConstantLines)
                {
                    AddLine(pane, line, CoordType.XChartFractionYScale, 0, line.Value, 1, line.Value);
                    max = Math.Max(max, line.Value * 1.05);
                    min = Math.Min(min, line.Value);
                }
                foreach (var line in xy.AxisX.ConstantLines)
                {
                    double x = line.AxisValue is DateTime t ? new XDate(t).XLDate : line.Value;
                    AddLine(pane, line, CoordType.XScaleYChartFraction, x, 0, x, 1);
                }
                if (max >= min)
                {
                    pane.YAxis.Scale.Max = max + Math.Max(Math.Abs(max - min) * 0.1, 0.5);
                    pane.YAxis.Scale.MaxAuto = false;
                    if (xy.AxisY.WholeRange.AlwaysShowZeroLevel && min >= 0)
                    {
                        pane.YAxis.Scale.Min = 0;
                        pane.YAxis.Scale.MinAuto = false;
                    }
                }
            }
            pane.AxisChange(g);
            return pane;
        }

        private static void AddLine(GraphPane pane, ConstantLine line, CoordType frame, double x1, double y1, double x2, double y2)
        {
            var color = line.Color.IsEmpty ? Color.Black : line.Color;
            var obj = new LineObj(color, x1, y1, x2, y2);
            obj.Location.CoordinateFrame = frame;
            obj.Line.Style = line.LineStyle.DashStyle == DashStyle.Dot ? System.Drawing.Drawing2D.DashStyle.Dot
                : line.LineStyle.DashStyle == DashStyle.Dash ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Solid;
            pane.GraphObjList.Add(obj);
            if (!string.IsNullOrEmpty(line.Name))
            {
                var text = new TextObj(line.Name, x2, y2, frame, AlignH.Right, AlignV.Bottom);
                text.FontSpec.Size = 8;
                text.FontSpec.FontColor = color;
                text.FontSpec.Border.IsVisible = false;
                text.FontSpec.Fill.IsVisible = false;
                pane.GraphObjList.Add(text);
            }
        }
    }

    /// <summary>"{V:0.00}T" 之类的文字模式</summary>
    internal static class Pattern
    {
        private static readonly Regex Token = new Regex(@"\{([AVS])(?::([^}]*))?\}");

        public static string Format(string pattern, object argument, double value)
        {
            return Token.Replace(pattern, m =>
            {
                // {S} is matched but, like {V}, yields the point value here, whereas in DevExpress
                // patterns it stands for the series name.
                object v = m.Groups[1].Value == "A" ? argument : value;
                var fmt = m.Groups[2].Success ? m.Groups[2].Value : null;
                return v is IFormattable f ? f.ToString(fmt, CultureInfo.CurrentCulture) : v?.ToString();
            });
        }

        /// <summary>把只含一个 {letter:fmt} 的模式转成 .NET 格式串（前后文字作字面量）</summary>
        public static string ToFormat(string pattern, string letter)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return null;
            }
            var m = Token.Match(pattern);
            if (!m.Success || m.Groups[1].Value != letter)
            {
                return null;
            }
            string prefix = pattern.Substring(0, m.Index), suffix = pattern.Substring(m.Index + m.Length);
            var fmt = m.Groups[2].Success ? m.Groups[2].Value : (letter == "A" ? "HH:mm" : "0.##");
            return (prefix.Length > 0 ? "'" + prefix + "'" : "") + fmt + (suffix.Length > 0 ? "'" + suffix + "'" : "");
        }
    }

    public class Legend
    {
        public string Name { get; set; }

        public DefaultBoolean Visibility { get; set; }
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class ChartTitleCollection : List<ChartTitle>
    {
    }

    /// <summary>系列集合：增删时重绘</summary>
    public class SeriesCollection : Collection<Series>
    {
        private readonly ChartControl chart;

        internal SeriesCollection(ChartControl chart) { this.chart = chart; }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Changed();
        }
    }

    public class SeriesBase
    {
        public SeriesViewBase View { get; set; }
    }

    /// <summary>系列：手工的点或绑定的数据源</summary>
    public class Series : SeriesBase, ISupportInitialize
    {
        public Series()
        {
            Points = new SeriesPointCollection(this);
            Label = new PointSeriesLabel();
        }

        public Series(string name, ViewType viewType) : this()
        {
            Name = name;
            // Point and Spline both get a LineSeriesView in this stub, so their points are joined
            // by straight lines; DevExpress gives them their own point and spline views.
            View = viewType == ViewType.Bar ? new SideBySideBarSeriesView()
                : viewType == ViewType.Area ? new AreaSeriesView()
                : (SeriesViewBase)new LineSeriesView();
        }

        internal ChartControl Chart;

        public string Name { get; set; }

        public string ArgumentDataMember { get; set; }

        public ScaleType ArgumentScaleType { get; set; }

        public string CrosshairLabelPattern { get; set; }

        public object DataSource { get; set; }

        public SeriesLabelBase Label { get; set; }

        public DefaultBoolean LabelsVisibility { get; set; }

        public string LegendName { get; set; }

        public string LegendTextPattern { get; set; }

        public SeriesPointCollection Points { get; }

        public DefaultBoolean ToolTipEnabled { get; set; }

        public string ToolTipPointPattern { get; set; }

        public string ToolTipSeriesPattern { get; set; }

        public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();

        public string ValueDataMembersSerializable
        {
            get => string.Join(";", ValueDataMembers);
            set { ValueDataMembers.Clear(); ValueDataMembers.AddRange((value ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>绘制用的点：有数据源时按成员名读出，否则为 Points</summary>
        internal List<SeriesPoint> GetPoints()
        {
            if (!(DataSource is IEnumerable rows) || string.IsNullOrEmpty(ArgumentDataMember) || ValueDataMembers.Count == 0)
            {
                return Points.ToList();
            }
            var result = new List<SeriesPoint>();
            foreach (var row in rows)
            {
                var props = TypeDescriptor.GetProperties(row);
                // Setting DataSource does not call Changed, so new rows appear only at the next
                // repaint, where DevExpress refreshes on binding. Of ValueDataMembers only the
                // first is read.
                result.Add(new SeriesPoint(props[ArgumentDataMember].GetValue(row), props[ValueDataMembers[0]].GetValue(row)));
            }
            return result;
        }
    }

    public class ValueDataMemberCollection : List<string>
    {
    }

    /// <summary>数据点：参数（DateTime/string/数值）与数值</summary>
    public class SeriesPoint
    {
        public SeriesPoint(object argument, params object[] values)
        {
            Argument = argument;
            Values = values.Select(v => v is string s ? double.Parse(s, CultureInfo.CurrentCulture) : Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToArray();
        }

        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values;
        }

        public object Argument { get; }

        public double[] Values { get; }
    }

    /// <summary>点集合：增删时重绘</summary>
    public class SeriesPointCollection : Collection<SeriesPoint>
    {
        private readonly Series series;

        internal SeriesPointCollection(Series series) { this.series = series; }

        protected override void InsertItem(int index, SeriesPoint item)
        {
            base.InsertItem(index, item);
            series.Chart?.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Chart?.Changed();
        }
    }

    public class SeriesViewBase
    {
        public Color Color { get; set; }
    }

    public class MarkerOptions
    {
        public int Size { get; set; }
    }

    public class LineSeriesView : SeriesViewBase
    {
        public DefaultBoolean MarkerVisibility { get; set; }

        public MarkerOptions MarkerOptions { get; } = new MarkerOptions();
    }

    public class AreaSeriesView : SeriesViewBase, ISupportInitialize
    {
        public DefaultBoolean MarkerVisibility { get; set; }

        public MarkerOptions MarkerOptions { get; } = new MarkerOptions();

        /// <summary>透明度 0（不透明）~255</summary>
        public byte Transparency { get; set; } = 135;

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class BarSeriesView : SeriesViewBase
    {
    }

    public class SideBySideBarSeriesView : BarSeriesView
    {
    }

    public class SeriesLabelBase : ISupportInitialize
    {
        public string TextPattern { get; set; }

        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class PointSeriesLabel : SeriesLabelBase
    {
    }

    public class Diagram
    {
        internal ChartControl Chart;
    }

    /// <summary>XY 图：X/Y 轴</summary>
    public class XYDiagram : Diagram, ISupportInitialize
    {
        public XYDiagram()
        {
            AxisX = new AxisX(this);
            AxisY = new AxisY(this);
        }

        public AxisX AxisX { get; }

        public AxisY AxisY { get; }

        public bool EnableAxisXScrolling { get; set; }

        public bool EnableAxisXZooming { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class AxisLabel
    {
        public string TextPattern { get; set; }
    }

    public class DateTimeScaleOptions
    {
        public bool AutoGrid { get; set; } = true;

        public double GridSpacing { get; set; }

        public DateTimeMeasureUnit MeasureUnit { get; set; }

        public ScaleMode ScaleMode { get; set; }
    }

    public class NumericScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
    }

    public class WholeAxisRange
    {
        public bool AlwaysShowZeroLevel { get; set; } = true;

        public bool AutoSideMargins { get; set; } = true;

        public double SideMarginsValue { get; set; }
    }

    public class AxisBase
    {
        internal AxisBase(XYDiagram diagram) { ConstantLines = new ConstantLineCollection(diagram); }

        public ConstantLineCollection ConstantLines { get; }

        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();

        public AxisLabel Label { get; } = new AxisLabel();

        public NumericScaleOptions NumericScaleOptions { get; } = new NumericScaleOptions();

        public string VisibleInPanesSerializable { get; set; }

        public WholeAxisRange WholeRange { get; } = new WholeAxisRange();
    }

    public class AxisX : AxisBase
    {
        internal AxisX(XYDiagram diagram) : base(diagram) { }
    }

    public class AxisY : AxisBase
    {
        internal AxisY(XYDiagram diagram) : base(diagram) { }
    }

    public class LineStyle
    {
        public DashStyle DashStyle { get; set; }
    }

    /// <summary>常量线：AxisValue 处的一条线；Value 为其数值</summary>
    public class ConstantLine
    {
        public string Name { get; set; }

        public Color Color { get; set; }

        public object AxisValue { get; set; }

        /// <summary>AxisValue 的数值（DateTime 取 OLE 日期）</summary>
        public double Value => AxisValue is DateTime t ? t.ToOADate() : Convert.ToDouble(AxisValue, CultureInfo.InvariantCulture);

        public LineStyle LineStyle { get; } = new LineStyle();
    }

    /// <summary>常量线集合：增删时重绘</summary>
    public class ConstantLineCollection : IEnumerable<ConstantLine>
    {
        private readonly XYDiagram diagram;
        private readonly List<ConstantLine> lines = new List<ConstantLine>();

        internal ConstantLineCollection(XYDiagram diagram) { this.diagram = diagram; }

        public void Add(ConstantLine line)
        {
            lock (lines) lines.Add(line);
            diagram.Chart?.Changed();
        }

        public void Clear()
        {
            lock (lines) lines.Clear();
            diagram.Chart?.Changed();
        }

        public IEnumerator<ConstantLine> GetEnumerator()
        {
            lock (lines) return lines.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
