/*
 * Lists weighing records in a grid filtered by keyword, device, entrance, shift and date range,
 * and exports the grid to Excel. On load the repositories are created first, then the three
 * lookups are filled, then the grid is queried, because every bind method reads a repository that
 * is null until then. The search button reruns the same query with whatever the filter controls
 * hold. The grid's sort and column layout are restored from an XML file beside the executable when
 * the grid loads, and written back on every layout change. A double-clicked record opens its
 * weighing curve.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using ELTATIX.Record;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class RecordForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Localized string source for the current UI culture, used for the "All" lookup entry and
        /// the export messages.
        /// </summary>
        List<NameValue> L;
        RecordRepository recordRepository;
        DeviceRepository deviceRepository;
        public OperatorModel currentUser;
        EntranceRepository entranceRepository;
        TeamRepository teamRepository;
        ActionsRepository actionsRepository;

        public RecordForm()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
        }

        private void RecordForm_Load(object sender, EventArgs e)
        {
            // Default range is the whole of today: 00:00:00 through 23:59:59 of the same day.
            date_start.EditValue = DateTime.Today;
            date_end.EditValue = DateTime.Today.AddDays(1).AddSeconds(-1);
            recordRepository = new RecordRepository();
            deviceRepository = new DeviceRepository();
            actionsRepository = new ActionsRepository();
            entranceRepository = new EntranceRepository();
            teamRepository = new TeamRepository();
            //設備
            BindDevice();
            //出入口
            BindEntrance();
            //班次
            BindTeam();

            BindGrid();
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            BindGrid();
        }

        void BindDevice()
        {
            // Projects devices to Id/Name pairs so the lookup can show Value and return Key.
            List<KeyValuePair<int, string>> list = deviceRepository.GetList().Select(c => new KeyValuePair<int, string>(c.Id, c.Name)).ToList();
            // Key 0 is prepended as "All" and selected below, so the default search sends 0 for
            // this filter, the same value BindGrid sends when nothing is selected.
            list.Insert(0, new KeyValuePair<int, string>(0, LocalizationHelper.GetString(L, "All")));
            cb_device.Properties.DataSource = list;
            cb_device.Properties.DisplayMember = "Value";
            cb_device.Properties.ValueMember = "Key";
            cb_device.ItemIndex = 0;
            cb_device.Properties.ShowHeader = false;
            cb_device.Properties.ShowFooter = false;
        }

        void BindEntrance()
        {
            List<KeyValuePair<int, string>> list = entranceRepository.GetList().Select(c => new KeyValuePair<int, string>(c.Id, c.Name)).ToList();
            list.Insert(0, new KeyValuePair<int, string>(0, LocalizationHelper.GetString(L, "All")));
            cb_entrance.Properties.DataSource = list;
            cb_entrance.Properties.DisplayMember = "Value";
            cb_entrance.Properties.ValueMember = "Key";
            cb_entrance.ItemIndex = 0;
            cb_entrance.Properties.ShowHeader = false;
            cb_entrance.Properties.ShowFooter = false;
        }

        void BindTeam()
        {
            List<KeyValuePair<int, string>> list = teamRepository.GetList().Select(c => new KeyValuePair<int, string>(c.Id, c.Name)).ToList();
            list.Insert(0, new KeyValuePair<int, string>(0, LocalizationHelper.GetString(L, "All")));
            cb_team.Properties.DataSource = list;
            cb_team.Properties.DisplayMember = "Value";
            cb_team.Properties.ValueMember = "Key";
            cb_team.ItemIndex = 0;
            cb_team.Properties.ShowHeader = false;
            cb_team.Properties.ShowFooter = false;
        }

        /// <summary>
        /// Runs as async void from UI events: the loading panel stays up across the await, and the
        /// rest of the method resumes on the UI thread to rebind the grid.
        /// </summary>
        async void BindGrid()
        {
            gridView1.LoadingPanelVisible = true;
            // Lookup EditValue is boxed int; a null selection is sent as 0, matching the "All"
            // entry.
            var list = await recordRepository.GetList(
                text_key.Text,
                cb_device.EditValue == null ? 0 : (int)cb_device.EditValue,
                cb_entrance.EditValue == null ? 0 : (int)cb_entrance.EditValue,
                cb_team.EditValue == null ? 0 : (int)cb_team.EditValue,
                (DateTime)date_start.EditValue,
                ((DateTime)date_end.EditValue).Date.AddDays(1).AddSeconds(-1)
            );
            gridControl1.DataSource = list;
            // Handle -1 leaves no row focused, so the new result set shows no highlighted record.
            gridView1.FocusedRowHandle = -1;
            gridView1.LoadingPanelVisible = false;
        }

        /// <summary>
        /// The layout file name is the form caption plus ".xml" in the startup folder; on first run
        /// no file exists and the designer layout stays.
        /// </summary>
        private void gridControl1_Load(object sender, EventArgs e)
        {
            //導入排序篩選列設置
            if (!File.Exists(Application.StartupPath + "\\" + this.Text + ".xml")) return;
            gridView1.RestoreLayoutFromXml(Application.StartupPath + "\\" + this.Text + ".xml");
        }

        /// <summary>
        /// Fires on each sort or column change, so the file always holds the latest layout that the
        /// next grid load restores.
        /// </summary>
        private void gridView1_Layout(object sender, EventArgs e)
        {
            //保存排序篩選列設置
            gridView1.SaveLayoutToXml(Application.StartupPath + "\\" + this.Text + ".xml");
        }

        /// <summary>
        /// 双击记录：读出该记录的称重曲线，在 CurveForm 中显示
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (!(gridView1.GetFocusedRow() is RecordDto row)) return;
            var curve = recordRepository.GetCurve(row.Id);
            using (var form = new CurveForm(curve?.RecordData, curve?.EffectData))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// The chosen file's extension decides the format: ".xlsx" in any case writes XLSX,
        /// anything else, including the default ".xls" name, writes XLS.
        /// </summary>
        private void btn_export_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
            {
                Title = "Export Excel",
                Filter = "Excel 97-2003 (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx",
            };
            saveFileDialog.FileName = LocalizationHelper.GetString(L, "WeighingRecords") + ".xls";
            
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Any export error, such as a file locked by another program, is caught and its
                // message shown rather than ending the app.
                try
                {
                    if (string.Equals(Path.GetExtension(saveFileDialog.FileName), ".xlsx", StringComparison.OrdinalIgnoreCase))
                        this.gridControl1.ExportToXlsx(saveFileDialog.FileName);
                    else
                        this.gridControl1.ExportToXls(saveFileDialog.FileName);
                    XtraMessageBox.Show(LocalizationHelper.GetString(L, "ExportSucceeded"), LocalizationHelper.GetString(L, "notification"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(LocalizationHelper.GetString(L, "WeighingFailed") + " Info：" + ex.Message, LocalizationHelper.GetString(L, "notification"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
    }
}
