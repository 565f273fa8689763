using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using ELTATIX.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ELTATIX.Record
{
    public partial class CurveForm : XtraForm
    {
        /// <summary>
        /// Both strings are expected to be JSON arrays of WeightDto; nothing is parsed or drawn
        /// until Load.
        /// </summary>
        public CurveForm(string jsonData, string effectData)
        {
            InitializeComponent();
            JsonData = jsonData;
            EffectData = effectData;
        }

        public string JsonData { get; private set; }

        public string EffectData { get; private set; }

        private void CurveForm_Load(object sender, EventArgs e)
        {
            List<WeightDto> source = new List<WeightDto>();
            List<WeightDto> source2 = new List<WeightDto>();
            // A null or empty JsonData leaves the form blank, with no chart and no Abort result.
            if (!string.IsNullOrEmpty(JsonData))
            {
                // Any exception while parsing either string closes the form with DialogResult
                // Abort.
                try
                {
                    source = JsonConvert.DeserializeObject<List<WeightDto>>(JsonData);
                    source2 = JsonConvert.DeserializeObject<List<WeightDto>>(EffectData);
                    if (source == null || !source.Any())
                    {
                        // Setting DialogResult during Load closes a modally shown form, and the
                        // caller sees Abort.
                        base.DialogResult = DialogResult.Abort;
                        return;
                    }
                }
                catch (Exception)
                {
                    base.DialogResult = DialogResult.Abort;
                    return;
                }
                ChartControl chartControl = new ChartControl
                {
                    Dock = DockStyle.Fill
                };
                base.Controls.Add(chartControl);
                // Weights are divided by 1000 and labelled T. For example, 12500 plots as 12.5.
                Series series = new Series("净重", ViewType.Line)
                {
                    DataSource = from c in source
                        select new DataPointDto(c.Time, (float)c.Weight / 1000f)
                };
                // "Date" and "Value" must match the DataPointDto property names, or the series
                // binds nothing.
                series.ArgumentDataMember = "Date";
                Series series2 = series;
                series2.ValueDataMembers.AddRange(new string[1]
                {
                    "Value"
                });
                chartControl.Series.Add(series2);
                ((LineSeriesView)series2.View).MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
                series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                series2.Label.ResolveOverlappingMode = ResolveOverlappingMode.HideOverlapped;
                series2.Label.TextPattern = "{V:.###}T";
                ChartTitle value = new ChartTitle {
                    Text = "称重曲线"
                };
                chartControl.Titles.Add(value);
                XYDiagram xYDiagram = chartControl.Diagram as XYDiagram;
                // Axis and crosshair labels show only seconds and milliseconds, never minutes or
                // hours.
                xYDiagram.AxisX.Label.TextPattern = "{A:ss:fff}";
                xYDiagram.AxisY.Label.TextPattern = "{V:.###}T";
                xYDiagram.EnableAxisXScrolling = true;
                xYDiagram.EnableAxisXZooming = true;
                series2.CrosshairLabelPattern = "时间:{A:ss:fff}\r\n净重:{V:.###}T";
                // The grid step is 5 of the measure unit, i.e. 5 ms.
                xYDiagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Millisecond;
                xYDiagram.AxisX.DateTimeScaleOptions.GridSpacing = 5.0;
                xYDiagram.AxisX.WholeRange.SideMarginsValue = 2.0;
                // The Y axis fits the data instead of always starting at zero.
                xYDiagram.AxisY.WholeRange.AlwaysShowZeroLevel = false;
                chartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
                // Without effect data, the curve is shown without the red marker lines.
                if (source2 == null || !source2.Any())
                {
                    return;
                }
                AxisX axisX = ((XYDiagram)chartControl.Diagram).AxisX;
                // Dashed red lines mark the Time of the first and last EffectData entries.
                ConstantLine constantLine = new ConstantLine() {
                    Color = Color.Red,
                    AxisValue = (from c in source2 select c).First().Time
                };
                constantLine.Name = "结束";
                ConstantLine constantLine2 = constantLine;
                ConstantLine item = new ConstantLine() {
                    Color = Color.Red,
                    AxisValue = (from c in source2 select c).Last().Time
                };
                item.Name = "开始";
                ConstantLine item2 = item;
                item2.LineStyle.DashStyle = (constantLine2.LineStyle.DashStyle = DashStyle.Dash);
                axisX.ConstantLines.Add(item2);
                axisX.ConstantLines.Add(constantLine2);
            }
        }
    }
}
