/*
 * Exercises the record list, the period report and the weighing curve through their forms,
 * reaching controls by reflection and clicking their buttons. Seed adds a second device, a second
 * inlet and four records N1 to N4 (three today, one yesterday), so each filter, grouping and
 * previous/next step has a distinct expected result. Search clicks and waits for the grid's
 * loading panel to clear, and Rows reads the grid back as DTOs. SaveAs answers the modal save
 * dialog from a timer so export buttons run unattended. Exported files go to a per-instance temp
 * folder, which Dispose deletes after closing every open form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Model;
using ELTATIX.Record;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using static ELTATIX.Tests.Ui;

namespace ELTATIX.Tests
{
    /// <summary>
    /// 称重记录、统计报表和称重曲线（通过窗体操作）
    /// </summary>
    public class RecordReportTests : FormTests
    {
        /// <summary>
        /// A GUID in the folder name keeps separate test instances from sharing files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "eltatix-rr-" + Guid.NewGuid().ToString("N"));
        private static readonly DateTime Today = DateTime.Today;

        public RecordReportTests()
        {
            Directory.CreateDirectory(dir);
        }

        public override void Dispose()
        {
            // The list is copied first because closing a form changes Application.OpenForms during
            // the loop.
            foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            base.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>第二台设备、第二个料口，和今天、昨天的四条记录（编号 N1..N4）</summary>
        private static void Seed()
        {
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                conn.Execute("INSERT INTO device (id,ip,name,port,time,code,tareweight) VALUES (2,'127.0.0.1','2#',15022,NOW(),'2',0)");
                conn.Execute("INSERT INTO entrance (id,name,time) VALUES (2,'2号料口',NOW())");
            }
            // Today: N1 at 09:00, 1000 kg, device 1, inlet 1, day. N2 at 09:30, 2000 kg, device 2,
            // inlet 1, day. N3 at 21:00, 500 kg, device 1, inlet 2, night. Yesterday: N4 at 10:00,
            // 4000 kg, device 1, inlet 1, day.
            TestDb.AddRecord(Today.AddHours(9), 1000, device: 1, entrance: 1, team: 1);
            TestDb.AddRecord(Today.AddHours(9.5), 2000, device: 2, entrance: 1, team: 1);
            TestDb.AddRecord(Today.AddHours(21), 500, device: 1, entrance: 2, team: 2);
            TestDb.AddRecord(Today.AddDays(-1).AddHours(10), 4000, device: 1, entrance: 1, team: 1);
            // Numbers are built from record ids, so N1 to N4 follow insert order.
            using (var conn = DataBaseConfig.GetSqlConnection()) conn.Execute("UPDATE record SET number=CONCAT('N', id)");
        }

        /// <summary>点按钮并等表格重新装好</summary>
        private static void Search(Form form, GridView view, string button = "btn_search")
        {
            Field<SimpleButton>(form, button).PerformClick();
            // The loading panel hiding marks the end of the reload the click started.
            Until(() => !view.LoadingPanelVisible);
        }

        /// <summary>
        /// Row handles 0 to RowCount-1 follow the view's current sort, so the list is in display
        /// order.
        /// </summary>
        private static List<T> Rows<T>(GridView view) => Enumerable.Range(0, view.RowCount).Select(i => (T)view.GetRow(i)).ToList();

        /// <summary>
        /// 点按钮后回答弹出的保存对话框：记下建议的文件名，填入 path 并保存
        /// </summary>
        private static string SaveAs(Form form, string button, string path)
        {
            string suggested = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            // The timer ticks on the UI thread while PerformClick below sits in the dialog's modal
            // loop. The first tick that finds a modal form with an accept button treats it as the
            // save dialog.
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.AcceptButton != null);
                if (dialog == null) return;
                timer.Stop();
                // The file name box is the editable drop-down combo, and its text before
                // overwriting is the name the form suggested.
                var name = All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                suggested = name.Text;
                name.Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();
            Field<SimpleButton>(form, button).PerformClick();
            // PerformClick returns only after the dialog closes. By then suggested is set, or
            // still null if no dialog appeared.
            timer.Dispose();
            return suggested;
        }

        /// <summary>
        /// Walks every nested control depth first, since the file name combo may sit inside
        /// containers.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>表格各行各格：文字、数值或日期</summary>
        private static List<object[]> ReadSheet(IWorkbook book)
        {
            var sheet = book.GetSheetAt(0);
            // Numeric cells with a date format come back as DateTime, other numbers as double, and
            // everything else as its string value.
            object Value(ICell c) => c.CellType != CellType.Numeric ? c.StringCellValue
                : DateUtil.IsCellDateFormatted(c) ? (object)c.DateCellValue.Value : c.NumericCellValue;
            // LastRowNum is zero-based, so + 1 gives the row count including the header.
            return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r).Cells.Select(Value).ToArray()).ToList();
        }

        [Fact]
        public void RecordForm_FiltersByKeywordDeviceInletShiftAndDates_AndExports()
        {
            Seed();
            // 明天的记录不在默认的“今天”范围里
            TestDb.AddRecord(Today.AddDays(1).AddHours(10), 300);
            var form = Show(new RecordForm());
            var view = Field<GridView>(form, "gridView1");
            // The default range is today, so only N1 to N3 show; the record for tomorrow falls
            // outside it.
            Until(() => view.RowCount == 3);
            Assert.Equal(new[] { "N3", "N2", "N1" }, Rows<RecordDto>(view).Select(r => r.Number));

            // The keyword matches one number. It is cleared afterwards so it does not narrow the
            // following searches.
            Field<TextEdit>(form, "text_key").Text = "N2";
            Search(form, view);
            Assert.Equal("2#", Rows<RecordDto>(view).Single().DeviceName);
            Field<TextEdit>(form, "text_key").Text = "";

            Field<LookUpEdit>(form, "cb_device").EditValue = 2;
            Search(form, view);
            Assert.Equal("N2", Rows<RecordDto>(view).Single().Number);
            // ItemIndex 0 puts each look-up back on its first entry, so each filter is tested on
            // its own.
            Field<LookUpEdit>(form, "cb_device").ItemIndex = 0;

            Field<LookUpEdit>(form, "cb_entrance").EditValue = 2;
            Search(form, view);
            Assert.Equal("N3", Rows<RecordDto>(view).Single().Number);
            Field<LookUpEdit>(form, "cb_entrance").ItemIndex = 0;

            Field<LookUpEdit>(form, "cb_team").EditValue = 2;
            Search(form, view);
            Assert.Equal("夜班", Rows<RecordDto>(view).Single().TeamName);
            Field<LookUpEdit>(form, "cb_team").ItemIndex = 0;

            Field<DateEdit>(form, "date_start").EditValue = Today.AddDays(-1);
            Field<DateEdit>(form, "date_end").EditValue = Today.AddDays(-1);
            Search(form, view);
            // Net weight is shown in tonnes, so N4's 4000 kg reads 4.
            Assert.Equal(4f, Rows<RecordDto>(view).Single().NetWeight);

            Field<DateEdit>(form, "date_end").EditValue = Today;
            Search(form, view);
            // Yesterday to today covers all four seeded records and still leaves out the one for
            // tomorrow.
            Assert.Equal(4, view.RowCount);
            var xls = Path.Combine(dir, "records.xls");
            var xlsx = Path.Combine(dir, "records.xlsx");
            // Both exports suggest the .xls name. The typed path alone decides the format, which
            // the later XSSFWorkbook read confirms.
            Assert.Equal("称重记录.xls", SaveAs(form, "simpleButton1", xls));
            Assert.Equal("称重记录.xls", SaveAs(form, "simpleButton1", xlsx));
            Assert.Equal(new[] { "导出成功", "导出成功" }, messages);
            using (var file = File.OpenRead(xls))
            {
                var rows = ReadSheet(new HSSFWorkbook(file));
                Assert.Equal(new object[] { "编号", "时间", "设备", "班次", "净重", "料口" }, rows[0]);
                Assert.Equal(new[] { "N4", "N3", "N2", "N1" }, rows.Skip(1).Select(r => r[0]));
                // Row 3 is N2. Its time comes back as a date cell and its weight as a double in
                // tonnes, and device, shift and inlet appear as names.
                Assert.Equal(new object[] { "N2", Today.AddHours(9.5), "2#", "白班", 2d, "1号料口" }, rows[3]);
            }
            using (var file = File.OpenRead(xlsx))
                Assert.Equal(5, ReadSheet(new XSSFWorkbook(file)).Count);
        }

        [Fact]
        public void ReportForm_TotalsEachPeriodAndSplit_AndStepsPrevNext()
        {
            Seed();
            var form = Show(new ReportForm());
            var view = Field<GridView>(form, "gridView1");
            var range = Field<ComboBoxEdit>(form, "cb_range");
            var types = Field<ComboBoxEdit>(form, "cb_types");
            // The default is a day report by shift for today, with hour buckets 9 (N1 + N2 = 3 t)
            // and 21 (N3 = 0.5 t).
            Until(() => view.RowCount == 2);
            // Joins the time bucket, whichever of team, device or entrance is set, and the tonnes.
            string Row(ReportDto r) => r.Time + " " + (r.Team ?? r.Device ?? r.Entrance) + " " + r.NetWeight;
            Assert.Equal(new[] { "21时 夜班 0.5", "9时 白班 3" }, Rows<ReportDto>(view).Select(Row));

            // Type 1 groups by device, so the 3 t at 9 splits into 2# 2 and 1# 1. Type 2 groups by
            // inlet, where N1 and N2 share inlet 1.
            types.SelectedIndex = 1;
            Search(form, view);
            Assert.Equal(new[] { "21时 1# 0.5", "9时 2# 2", "9时 1# 1" }, Rows<ReportDto>(view).Select(Row));
            types.SelectedIndex = 2;
            Search(form, view);
            Assert.Equal(new[] { "21时 2号料口 0.5", "9时 1号料口 3" }, Rows<ReportDto>(view).Select(Row));

            // btn_pre moves the range back one day before searching, and only N4 (10 o'clock, 4 t)
            // lies there.
            Search(form, view, "btn_pre");
            Search(form, view);
            Assert.Equal(new[] { "10时 1号料口 4" }, Rows<ReportDto>(view).Select(Row));
            Assert.Equal(Today.AddDays(-1).ToString("yyyy-MM-dd") + " 0:00 至 24:00", Field<LabelControl>(form, "lbl_range").Text);
            // Two steps forward land on tomorrow, which has no records in this test.
            Search(form, view, "btn_next");
            Search(form, view, "btn_next");
            Search(form, view);
            Assert.Equal(0, view.RowCount);

            // 周从星期一开始；月、年按日历
            var monday = Today.AddDays(-(((int)Today.DayOfWeek + 6) % 7));
            var yesterday = Today.AddDays(-1);
            // (DayOfWeek + 6) % 7 counts the days since Monday: Sunday 0 gives 6, Wednesday 3
            // gives 2. Each flag says whether yesterday's N4 falls in the current week, month or
            // year.
            var inPeriod = new[] { yesterday >= monday, yesterday.Month == Today.Month, yesterday.Year == Today.Year };
            types.SelectedIndex = 0;
            // Range indexes 1 to 3 select week, month and year, with the grouping reset to shift
            // (type 0).
            for (int period = 1; period <= 3; period++)
            {
                range.SelectedIndex = period;
                Search(form, view);
                var rows = Rows<ReportDto>(view);
                // The current period holds today's 3.5 t, plus N4's 4 t when yesterday is inside
                // it, giving 7.5.
                Assert.Equal(inPeriod[period - 1] ? 7.5 : 3.5, rows.Sum(r => r.NetWeight), 2);
                // 周、月按日分组，年按月分组
                var bucket = period == 3 ? Today.Month + "月 白班 " + (yesterday.Month == Today.Month ? 7 : 3) : Today.Day + "日 白班 3";
                // Monthly buckets in the year report merge N4 into today's 3 t when both share a
                // month (7). Daily buckets hold only today's 3 t.
                Assert.Contains(bucket, rows.Select(Row));
                Search(form, view, "btn_pre");
                Search(form, view);
                // The previous period holds N4's 4 t only when yesterday fell outside the current
                // one.
                Assert.Equal(inPeriod[period - 1] ? 0 : 4, Rows<ReportDto>(view).Sum(r => r.NetWeight), 2);
            }
            // After the loop the range is year and was stepped back once, so the label spans the
            // whole of last year.
            Assert.Equal(new DateTime(Today.Year - 1, 1, 1).ToString("yyyy-MM-dd") + " 0:00 至 " + new DateTime(Today.Year - 1, 12, 31).ToString("yyyy-MM-dd") + " 24:00",
                Field<LabelControl>(form, "lbl_range").Text);
        }

        [Fact]
        public void RecordForm_DoubleClickedRecord_OpensItsStoredCurve()
        {
            var samples = "[{\"Time\":\"2026-01-01T10:00:00\",\"Weight\":1000},{\"Time\":\"2026-01-01T10:00:01\",\"Weight\":2500}]";
            var effect = "[{\"Time\":\"2026-01-01T10:00:01\",\"Weight\":2500}]";
            // Inserted through the repository so the stored JSON strings can be compared verbatim
            // with what the curve form receives.
            new RecordRepository().Insert(new RecordModel { NetWeight = 2500, Device = 1, Entrance = 1, Team = 1, RecordData = samples, EffectData = effect });
            var form = Show(new RecordForm());
            var view = Field<GridView>(form, "gridView1");
            Until(() => view.RowCount == 1);

            CurveForm curve = null;
            int points = -1;
            // The double-click handler may not return while the curve form is open. A timer
            // therefore finds the form, counts the points bound to its first series and closes it.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                curve = Application.OpenForms.OfType<CurveForm>().FirstOrDefault();
                if (curve == null) return;
                timer.Stop();
                points = ((IEnumerable<object>)curve.Controls.OfType<ChartControl>().Single().Series[0].DataSource).Count();
                curve.Close();
            };
            timer.Start();
            view.FocusedRowHandle = 0;
            var grid = Field<GridControl>(form, "gridControl1").Controls.OfType<DataGridView>().Single();
            // The grid hosts a DataGridView whose protected OnCellDoubleClick is invoked by
            // reflection for cell (0, 0), the focused first row.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
            timer.Dispose();

            Assert.Equal(samples, curve.JsonData);
            Assert.Equal(effect, curve.EffectData);
            Assert.Equal(2, points);
        }

        /// <summary>中文界面：导出建议的文件名和打印标题按周期取报表名，设备统计打印为“设备”，选 .xlsx 写出 XLSX</summary>
        [Fact]
        public void ReportForm_NamesExportAndPrintByPeriod_UnderChinese()
        {
            Seed();
            var form = Show(new ReportForm());
            var view = Field<GridView>(form, "gridView1");
            Until(() => view.RowCount == 2);
            // Range 2 is month and type 1 is device; these drive the suggested file name and the
            // print header.
            Field<ComboBoxEdit>(form, "cb_range").SelectedIndex = 2;
            Field<ComboBoxEdit>(form, "cb_types").SelectedIndex = 1;
            Search(form, view);

            var xlsx = Path.Combine(dir, "report.xlsx");
            // The monthly report name is suggested, and typing a .xlsx path yields an XLSX
            // workbook.
            Assert.Equal("月报表", SaveAs(form, "btn_export", xlsx));
            using (var file = File.OpenRead(xlsx))
                Assert.IsType<XSSFWorkbook>(WorkbookFactory.Create(file));

            Field<SimpleButton>(form, "btn_print").PerformClick();
            // 预览窗口在报表窗体之上（Owner）
            var preview = Application.OpenForms.OfType<Form>().Single(f => f is PrintPreviewDialog || f is PagePreviewForm);
            Assert.Same(form, preview.Owner);
            // The preview is either a WinForms PrintPreviewDialog or a DevExpress page preview
            // form, and both expose the document.
            var document = (preview as PrintPreviewDialog)?.Document ?? ((PagePreviewForm)preview).Document;
            var header = ((LinkDocument)document).Header.Select(b => b.Text).ToList();
            Assert.Equal("月报表", header[0]);
            Assert.Equal("统计类型：设备", header[2]);
        }

        /// <summary>记录数据无法解析时，曲线窗体返回 Abort，不画图</summary>
        [Fact]
        public void CurveForm_BadJson_AbortsWithoutChart()
        {
            // Unparsable record data with null effect data. The using block disposes the form
            // after the Abort result.
            using (var curve = new CurveForm("not json", null))
            {
                Assert.Equal(DialogResult.Abort, curve.ShowDialog());
                Assert.Empty(curve.Controls.OfType<ChartControl>());
            }
        }
    }
}
