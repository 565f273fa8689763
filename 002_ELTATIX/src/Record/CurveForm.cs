/*
 * Shows a weighing record as a line chart of net weight over time, built at Load from two JSON
 * strings passed to the constructor. The first string gives the samples to plot. The second gives
 * the valid section, whose first and last entries place two dashed red vertical marker lines.
 * Nothing is drawn when the first string is null or empty, and bad JSON or a null or empty sample
 * list sets DialogResult to Abort and skips the chart.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using ELTATIX.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ELTATIX.Record
{
    public partial class CurveForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only stores the strings; parsing waits until Load, so building the form never fails on
        /// bad JSON.
        /// </summary>
        public CurveForm(string jsonData,string effectData)
        {
            InitializeComponent();

            JsonData = jsonData;
            EffectData = effectData;
        }

        public string JsonData { get; private set; }
        public string EffectData { get;private set; }

        private void CurveForm_Load(object sender, EventArgs e)
        {
            List<WeightDto> weightDtos = new List<WeightDto>();
            List<WeightDto> effectDtos = new List<WeightDto>();
            if (!string.IsNullOrEmpty(JsonData))
            {
                try
                {
                    weightDtos = JsonConvert.DeserializeObject<List<WeightDto>>(JsonData);
                    effectDtos = JsonConvert.DeserializeObject<List<WeightDto>>(EffectData);

                    
                    // When the form is shown with ShowDialog, setting DialogResult here closes it
                    // right after Load.
                    if (weightDtos==null || !weightDtos.Any())
                    {
                        DialogResult = DialogResult.Abort;
                        return;
                    }
                }
                catch (Exception)
                {
                    DialogResult = DialogResult.Abort;
                    return;
                }

                ChartControl chartControl = new ChartControl()
                {
                    Dock = DockStyle.Fill,
                };
                this.Controls.Add(chartControl);
                // Weights are divided by 1000 for display, so a stored 12345 becomes 12.345 and
                // the {V:.###}T patterns show it as 12.345T.
                var dataSource = weightDtos.Select(c => new DataPointDto(c.Time, c.Weight / 1000f));
                Series series = new Series("净重", ViewType.Line)
                {
                    //更新数据源
                    DataSource = dataSource
                };
                // Specify data members to bind the series.
                series.ArgumentDataMember = "Date";
                // These names must match the DataPointDto properties Date and Value, or the series
                // finds no data.
                series.ValueDataMembers.AddRange(new string[] { "Value" });

                // Add the series to the chart.
                chartControl.Series.Add(series);

                // Access the view-type-specific options of the series.
                LineSeriesView myView = (LineSeriesView)series.View;

                myView.MarkerVisibility = DefaultBoolean.True;
                series.LabelsVisibility = DefaultBoolean.True;
                series.Label.ResolveOverlappingMode = ResolveOverlappingMode.HideOverlapped;
                series.Label.TextPattern = "{V:.###}T";

                // Add a title to the chart.
                ChartTitle chartTitle1 = new ChartTitle();
                chartTitle1.Text = "称重曲线";

                chartControl.Titles.Add(chartTitle1);

                XYDiagram diagram = chartControl.Diagram as XYDiagram;

                diagram.AxisX.Label.TextPattern = "{A:ss:fff}";
                diagram.AxisY.Label.TextPattern = "{V:.###}T";
                diagram.EnableAxisXScrolling = true;
                diagram.EnableAxisXZooming = true;
                series.CrosshairLabelPattern = "时间:{A:ss:fff}\r\n净重:{V:.###}T";
                // The X scale counts in milliseconds with a grid line every 5 units, matching
                // labels that show only seconds and milliseconds, so samples within one second
                // stay apart.
                diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Millisecond;
                diagram.AxisX.DateTimeScaleOptions.GridSpacing = 5;
                diagram.AxisX.WholeRange.SideMarginsValue = 2;
                // Lets the Y range fit the data instead of starting at zero, so small changes
                // around a large weight stay visible.
                diagram.AxisY.WholeRange.AlwaysShowZeroLevel = false;
                chartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;

                #region 放置合块的分界线
                var axisX = ((XYDiagram)chartControl.Diagram).AxisX;

                if (effectDtos != null && effectDtos.Any())
                {
                    // The line named 结束 sits at the first effect entry's time and 开始 at the last
                    // entry's; the effect list is never sorted here, so its order decides which
                    // marker lands where.
                    var secondLine = new ConstantLine() { Name = "结束", Color = Color.Red, AxisValue = effectDtos.First().Time };
                    var firstLine = new ConstantLine() { Name = "开始", Color = Color.Red, AxisValue = effectDtos.Last().Time };

                    firstLine.LineStyle.DashStyle = secondLine.LineStyle.DashStyle = DashStyle.Dash;

                    axisX.ConstantLines.Add(firstLine);
                    axisX.ConstantLines.Add(secondLine);
                }
                #endregion
            }
        }
    }
}
