/*
 * 设备管理：列出设备，新增、修改、删除设备（名称、编号、IP、端口、皮重）；名称重复时仓储返回 -1 并提示。
 * 每次改动写入操作日志，并让打开的实时界面重新读取设备。
 */
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class DeviceForm : XtraForm
    {
        /// <summary>
        /// 当前登录的操作员（写操作日志用）
        /// </summary>
        public OperatorModel currentUser;
        /// <summary>
        /// Localized text table for the current UI culture, read once in the constructor; every
        /// caption and message text is looked up from it by key.
        /// </summary>
        private List<NameValue> L;
        private DeviceRepository deviceRepository;
        private ActionsRepository actionsRepository;

        /// <summary>
        /// Repositories and the text table are created here, before Load runs, so the Load handler
        /// and every button handler can use them.
        /// </summary>
        public DeviceForm()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            deviceRepository = new DeviceRepository();
            actionsRepository = new ActionsRepository();
        }

        /// <summary>
        /// Each label shares its key with the matching grid column, so an edit box and its column
        /// always show the same caption; the list is bound only after all captions are set.
        /// </summary>
        private void DeviceForm_Load(object sender, EventArgs e)
        {
            Text = L.GetString("deviceList");
            lbl_name.Text = col_name.Caption = L.GetString("name");
            lbl_code.Text = col_code.Caption = L.GetString("code");
            lbl_ip.Text = col_ip.Caption = L.GetString("ip");
            lbl_port.Text = col_port.Caption = L.GetString("port");
            lbl_tare.Text = col_tare.Caption = L.GetString("tareWeight");
            col_time.Caption = L.GetString("time");
            btn_add.Text = L.GetString("add");
            btn_save.Text = L.GetString("save");
            btn_delete.Text = L.GetString("delete");
            BindGrid();
        }

        /// <summary>
        /// 读取设备列表
        /// </summary>
        void BindGrid()
        {
            gridControl1.DataSource = deviceRepository.GetList();
        }

        /// <summary>
        /// 选中行的内容填入编辑框
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // When no row is focused, as on an empty list, the edit boxes keep whatever they held
            // before.
            if (gridView1.GetFocusedRow() is DeviceModel model)
            {
                text_name.Text = model.Name;
                text_code.Text = model.Code;
                text_ip.Text = model.Ip;
                spin_port.Value = model.Port;
                spin_tare.Value = model.TareWeight;
            }
        }

        /// <summary>
        /// 由编辑框生成设备；名称为空时提示并返回 null
        /// </summary>
        DeviceModel ReadInput()
        {
            // Only the name is checked, and a name of only spaces counts as empty; a blank code or
            // IP passes through as an empty string after Trim.
            if (string.IsNullOrWhiteSpace(text_name.Text))
            {
                XtraMessageBox.Show(L.GetString("nameRequired"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // The spin values are cast to int, which drops any fraction toward zero, so 12.7
            // becomes 12; no Id is set here.
            return new DeviceModel
            {
                Name = text_name.Text.Trim(),
                Code = text_code.Text.Trim(),
                Ip = text_ip.Text.Trim(),
                Port = (int)spin_port.Value,
                TareWeight = (int)spin_tare.Value
            };
        }

        private async void btn_add_Click(object sender, EventArgs e)
        {
            var model = ReadInput();
            if (model == null) return;
            // On -1 nothing is logged and the grid is not rebound, so the typed values stay in the
            // edit boxes for the user to correct.
            if (await deviceRepository.Insert(model) == -1)
            {
                XtraMessageBox.Show(L.GetString("nameTaken"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            await Changed(string.Format(L.GetString("logAddDevice"), model.Name));
        }

        private async void btn_save_Click(object sender, EventArgs e)
        {
            // The focused row is needed only for its Id; every field is then taken from the edit
            // boxes, so all columns of that device are overwritten.
            if (!(gridView1.GetFocusedRow() is DeviceModel selected))
            {
                XtraMessageBox.Show(L.GetString("selectRow"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var model = ReadInput();
            if (model == null) return;
            // ReadInput builds a model without an Id, so the Id is copied from the selected row to
            // pick the device to update.
            model.Id = selected.Id;
            if (await deviceRepository.Update(model) == -1)
            {
                XtraMessageBox.Show(L.GetString("nameTaken"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            await Changed(string.Format(L.GetString("logEditDevice"), model.Name));
        }

        private async void btn_delete_Click(object sender, EventArgs e)
        {
            if (!(gridView1.GetFocusedRow() is DeviceModel selected))
            {
                XtraMessageBox.Show(L.GetString("selectRow"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Any answer other than OK, including closing the box, leaves the device untouched.
            if (XtraMessageBox.Show(string.Format(L.GetString("confirmDelete"), selected.Name), L.GetString("notification"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // The result of Delete is not checked; the log text uses selected.Name, which is still
            // held after the row leaves the grid.
            await deviceRepository.Delete(selected.Id);
            // 多设备的实时界面每台设备一个读数线程，删掉的设备还在被读：只有单料口界面重新读取，其他的提示重新打开
            await Changed(string.Format(L.GetString("logDeleteDevice"), selected.Name), "RealTimeOneCarForm");
        }

        /// <summary>
        /// 改动之后：写操作日志，刷新列表，让打开的实时界面重新读取设备
        /// </summary>
        async Task Changed(string info, string onlyView = null)
        {
            // The log entry is written first, then the grid is rebound, then open real-time views
            // are asked to reload with the ChangeDeviceInfo message.
            await actionsRepository.Insert(currentUser, info);
            BindGrid();
            // onlyView is passed through unchanged and is null for add and save; when Reload
            // returns false the user is told to reopen the real-time view.
            if (!RealTimeViews.Reload(this, "ChangeDeviceInfo", onlyView))
            {
                XtraMessageBox.Show(L.GetString("reopenRealTime"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
