namespace ELTATIX
{
    partial class RecordForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordForm));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_device = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_driver = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_netWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_state = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btn_search = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.date_end = new DevExpress.XtraEditors.DateEdit();
            this.date_start = new DevExpress.XtraEditors.DateEdit();
            this.text_key = new DevExpress.XtraEditors.TextEdit();
            this.cb_device = new DevExpress.XtraEditors.LookUpEdit();
            this.cb_team = new DevExpress.XtraEditors.LookUpEdit();
            this.cb_entrance = new DevExpress.XtraEditors.LookUpEdit();
            this.menu_preview = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_print = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_end.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_end.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_start.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_key.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_device.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_team.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_entrance.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Name = "panelControl1";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Controls.Add(this.gridControl1);
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Name = "panelControl2";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleDescription");
            this.gridControl1.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleName");
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImage")));
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl1.EmbeddedNavigator.MaximumSize")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Load += new System.EventHandler(this.gridControl1_Load);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.FocusedRow.BackColor")));
            this.gridView1.Appearance.FocusedRow.FontSizeDelta = ((int)(resources.GetObject("gridView1.Appearance.FocusedRow.FontSizeDelta")));
            this.gridView1.Appearance.FocusedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gridView1.Appearance.FocusedRow.FontStyleDelta")));
            this.gridView1.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView1.Appearance.FocusedRow.GradientMode")));
            this.gridView1.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("gridView1.Appearance.FocusedRow.Image")));
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.SelectedRow.BackColor")));
            this.gridView1.Appearance.SelectedRow.FontSizeDelta = ((int)(resources.GetObject("gridView1.Appearance.SelectedRow.FontSizeDelta")));
            this.gridView1.Appearance.SelectedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gridView1.Appearance.SelectedRow.FontStyleDelta")));
            this.gridView1.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView1.Appearance.SelectedRow.GradientMode")));
            this.gridView1.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("gridView1.Appearance.SelectedRow.Image")));
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_number,
            this.col_time,
            this.col_device,
            this.col_driver,
            this.col_netWeight,
            this.col_state});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.Layout += new System.EventHandler(this.gridView1_Layout);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // col_number
            // 
            resources.ApplyResources(this.col_number, "col_number");
            this.col_number.FieldName = "Number";
            this.col_number.ImageOptions.ImageIndex = ((int)(resources.GetObject("col_number.ImageOptions.ImageIndex")));
            this.col_number.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("col_number.ImageOptions.SvgImage")));
            this.col_number.Name = "col_number";
            this.col_number.OptionsColumn.AllowEdit = false;
            this.col_number.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.col_number.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // col_time
            // 
            resources.ApplyResources(this.col_time, "col_time");
            this.col_time.DisplayFormat.FormatString = "F";
            this.col_time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.col_time.FieldName = "Time";
            this.col_time.ImageOptions.ImageIndex = ((int)(resources.GetObject("col_time.ImageOptions.ImageIndex")));
            this.col_time.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("col_time.ImageOptions.SvgImage")));
            this.col_time.MinWidth = 160;
            this.col_time.Name = "col_time";
            this.col_time.OptionsColumn.AllowEdit = false;
            this.col_time.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // col_device
            // 
            resources.ApplyResources(this.col_device, "col_device");
            this.col_device.FieldName = "DeviceName";
            this.col_device.ImageOptions.ImageIndex = ((int)(resources.GetObject("col_device.ImageOptions.ImageIndex")));
            this.col_device.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("col_device.ImageOptions.SvgImage")));
            this.col_device.Name = "col_device";
            this.col_device.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // col_driver
            // 
            resources.ApplyResources(this.col_driver, "col_driver");
            this.col_driver.FieldName = "TeamName";
            this.col_driver.ImageOptions.ImageIndex = ((int)(resources.GetObject("col_driver.ImageOptions.ImageIndex")));
            this.col_driver.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("col_driver.ImageOptions.SvgImage")));
            this.col_driver.Name = "col_driver";
            this.col_driver.OptionsColumn.AllowEdit = false;
            this.col_driver.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // col_netWeight
            // 
            resources.ApplyResources(this.col_netWeight, "col_netWeight");
            this.col_netWeight.DisplayFormat.FormatString = "#.00T";
            this.col_netWeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.col_netWeight.FieldName = "NetWeight";
            this.col_netWeight.ImageOptions.ImageIndex = ((int)(resources.GetObject("col_netWeight.ImageOptions.ImageIndex")));
            this.col_netWeight.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("col_netWeight.ImageOptions.SvgImage")));
            this.col_netWeight.Name = "col_netWeight";
            this.col_netWeight.OptionsColumn.AllowEdit = false;
            this.col_netWeight.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.col_netWeight.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // col_state
            // 
            resources.ApplyResources(this.col_state, "col_state");
            this.col_state.FieldName = "EntranceName";
            this.col_state.ImageOptions.ImageIndex = ((int)(resources.GetObject("col_state.ImageOptions.ImageIndex")));
            this.col_state.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("col_state.ImageOptions.SvgImage")));
            this.col_state.Name = "col_state";
            this.col_state.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.btn_search);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.date_end);
            this.groupControl1.Controls.Add(this.date_start);
            this.groupControl1.Controls.Add(this.text_key);
            this.groupControl1.Controls.Add(this.cb_device);
            this.groupControl1.Controls.Add(this.cb_team);
            this.groupControl1.Controls.Add(this.cb_entrance);
            this.groupControl1.Name = "groupControl1";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.ImageOptions.ImageIndex = ((int)(resources.GetObject("simpleButton1.ImageOptions.ImageIndex")));
            this.simpleButton1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton1.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // btn_search
            // 
            resources.ApplyResources(this.btn_search, "btn_search");
            this.btn_search.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_search.ImageOptions.Image")));
            this.btn_search.ImageOptions.ImageIndex = ((int)(resources.GetObject("btn_search.ImageOptions.ImageIndex")));
            this.btn_search.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_search.ImageOptions.SvgImage")));
            this.btn_search.Name = "btn_search";
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // date_end
            // 
            resources.ApplyResources(this.date_end, "date_end");
            this.date_end.Name = "date_end";
            this.date_end.Properties.AccessibleDescription = resources.GetString("date_end.Properties.AccessibleDescription");
            this.date_end.Properties.AccessibleName = resources.GetString("date_end.Properties.AccessibleName");
            this.date_end.Properties.AutoHeight = ((bool)(resources.GetObject("date_end.Properties.AutoHeight")));
            this.date_end.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("date_end.Properties.Buttons"))))});
            this.date_end.Properties.CalendarTimeProperties.AccessibleDescription = resources.GetString("date_end.Properties.CalendarTimeProperties.AccessibleDescription");
            this.date_end.Properties.CalendarTimeProperties.AccessibleName = resources.GetString("date_end.Properties.CalendarTimeProperties.AccessibleName");
            this.date_end.Properties.CalendarTimeProperties.AutoHeight = ((bool)(resources.GetObject("date_end.Properties.CalendarTimeProperties.AutoHeight")));
            this.date_end.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("date_end.Properties.CalendarTimeProperties.Buttons"))))});
            this.date_end.Properties.CalendarTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("date_end.Properties.CalendarTimeProperties.Mask.AutoComplete")));
            this.date_end.Properties.CalendarTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("date_end.Properties.CalendarTimeProperties.Mask.BeepOnError")));
            this.date_end.Properties.CalendarTimeProperties.Mask.EditMask = resources.GetString("date_end.Properties.CalendarTimeProperties.Mask.EditMask");
            this.date_end.Properties.CalendarTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("date_end.Properties.CalendarTimeProperties.Mask.IgnoreMaskBlank")));
            this.date_end.Properties.CalendarTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("date_end.Properties.CalendarTimeProperties.Mask.MaskType")));
            this.date_end.Properties.CalendarTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("date_end.Properties.CalendarTimeProperties.Mask.PlaceHolder")));
            this.date_end.Properties.CalendarTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("date_end.Properties.CalendarTimeProperties.Mask.SaveLiteral")));
            this.date_end.Properties.CalendarTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("date_end.Properties.CalendarTimeProperties.Mask.ShowPlaceHolders")));
            this.date_end.Properties.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("date_end.Properties.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.date_end.Properties.CalendarTimeProperties.NullValuePrompt = resources.GetString("date_end.Properties.CalendarTimeProperties.NullValuePrompt");
            this.date_end.Properties.CalendarTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("date_end.Properties.CalendarTimeProperties.NullValuePromptShowForEmptyValue")));
            this.date_end.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("date_end.Properties.Mask.AutoComplete")));
            this.date_end.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("date_end.Properties.Mask.BeepOnError")));
            this.date_end.Properties.Mask.EditMask = resources.GetString("date_end.Properties.Mask.EditMask");
            this.date_end.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("date_end.Properties.Mask.IgnoreMaskBlank")));
            this.date_end.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("date_end.Properties.Mask.MaskType")));
            this.date_end.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("date_end.Properties.Mask.PlaceHolder")));
            this.date_end.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("date_end.Properties.Mask.SaveLiteral")));
            this.date_end.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("date_end.Properties.Mask.ShowPlaceHolders")));
            this.date_end.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("date_end.Properties.Mask.UseMaskAsDisplayFormat")));
            this.date_end.Properties.NullValuePrompt = resources.GetString("date_end.Properties.NullValuePrompt");
            this.date_end.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("date_end.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // date_start
            // 
            resources.ApplyResources(this.date_start, "date_start");
            this.date_start.Name = "date_start";
            this.date_start.Properties.AccessibleDescription = resources.GetString("date_start.Properties.AccessibleDescription");
            this.date_start.Properties.AccessibleName = resources.GetString("date_start.Properties.AccessibleName");
            this.date_start.Properties.AutoHeight = ((bool)(resources.GetObject("date_start.Properties.AutoHeight")));
            this.date_start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("date_start.Properties.Buttons"))))});
            this.date_start.Properties.CalendarTimeProperties.AccessibleDescription = resources.GetString("date_start.Properties.CalendarTimeProperties.AccessibleDescription");
            this.date_start.Properties.CalendarTimeProperties.AccessibleName = resources.GetString("date_start.Properties.CalendarTimeProperties.AccessibleName");
            this.date_start.Properties.CalendarTimeProperties.AutoHeight = ((bool)(resources.GetObject("date_start.Properties.CalendarTimeProperties.AutoHeight")));
            this.date_start.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("date_start.Properties.CalendarTimeProperties.Buttons"))))});
            this.date_start.Properties.CalendarTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("date_start.Properties.CalendarTimeProperties.Mask.AutoComplete")));
            this.date_start.Properties.CalendarTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("date_start.Properties.CalendarTimeProperties.Mask.BeepOnError")));
            this.date_start.Properties.CalendarTimeProperties.Mask.EditMask = resources.GetString("date_start.Properties.CalendarTimeProperties.Mask.EditMask");
            this.date_start.Properties.CalendarTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("date_start.Properties.CalendarTimeProperties.Mask.IgnoreMaskBlank")));
            this.date_start.Properties.CalendarTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("date_start.Properties.CalendarTimeProperties.Mask.MaskType")));
            this.date_start.Properties.CalendarTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("date_start.Properties.CalendarTimeProperties.Mask.PlaceHolder")));
            this.date_start.Properties.CalendarTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("date_start.Properties.CalendarTimeProperties.Mask.SaveLiteral")));
            this.date_start.Properties.CalendarTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("date_start.Properties.CalendarTimeProperties.Mask.ShowPlaceHolders")));
            this.date_start.Properties.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("date_start.Properties.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.date_start.Properties.CalendarTimeProperties.NullValuePrompt = resources.GetString("date_start.Properties.CalendarTimeProperties.NullValuePrompt");
            this.date_start.Properties.CalendarTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("date_start.Properties.CalendarTimeProperties.NullValuePromptShowForEmptyValue")));
            this.date_start.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("date_start.Properties.Mask.AutoComplete")));
            this.date_start.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("date_start.Properties.Mask.BeepOnError")));
            this.date_start.Properties.Mask.EditMask = resources.GetString("date_start.Properties.Mask.EditMask");
            this.date_start.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("date_start.Properties.Mask.IgnoreMaskBlank")));
            this.date_start.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("date_start.Properties.Mask.MaskType")));
            this.date_start.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("date_start.Properties.Mask.PlaceHolder")));
            this.date_start.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("date_start.Properties.Mask.SaveLiteral")));
            this.date_start.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("date_start.Properties.Mask.ShowPlaceHolders")));
            this.date_start.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("date_start.Properties.Mask.UseMaskAsDisplayFormat")));
            this.date_start.Properties.NullValuePrompt = resources.GetString("date_start.Properties.NullValuePrompt");
            this.date_start.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("date_start.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // text_key
            // 
            resources.ApplyResources(this.text_key, "text_key");
            this.text_key.Name = "text_key";
            this.text_key.Properties.AccessibleDescription = resources.GetString("text_key.Properties.AccessibleDescription");
            this.text_key.Properties.AccessibleName = resources.GetString("text_key.Properties.AccessibleName");
            this.text_key.Properties.AutoHeight = ((bool)(resources.GetObject("text_key.Properties.AutoHeight")));
            this.text_key.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("text_key.Properties.Mask.AutoComplete")));
            this.text_key.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("text_key.Properties.Mask.BeepOnError")));
            this.text_key.Properties.Mask.EditMask = resources.GetString("text_key.Properties.Mask.EditMask");
            this.text_key.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("text_key.Properties.Mask.IgnoreMaskBlank")));
            this.text_key.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("text_key.Properties.Mask.MaskType")));
            this.text_key.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("text_key.Properties.Mask.PlaceHolder")));
            this.text_key.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("text_key.Properties.Mask.SaveLiteral")));
            this.text_key.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("text_key.Properties.Mask.ShowPlaceHolders")));
            this.text_key.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("text_key.Properties.Mask.UseMaskAsDisplayFormat")));
            this.text_key.Properties.NullValuePrompt = resources.GetString("text_key.Properties.NullValuePrompt");
            this.text_key.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("text_key.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // cb_device
            // 
            resources.ApplyResources(this.cb_device, "cb_device");
            this.cb_device.Name = "cb_device";
            this.cb_device.Properties.AccessibleDescription = resources.GetString("cb_device.Properties.AccessibleDescription");
            this.cb_device.Properties.AccessibleName = resources.GetString("cb_device.Properties.AccessibleName");
            this.cb_device.Properties.AutoHeight = ((bool)(resources.GetObject("cb_device.Properties.AutoHeight")));
            this.cb_device.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cb_device.Properties.Buttons"))))});
            this.cb_device.Properties.NullText = resources.GetString("cb_device.Properties.NullText");
            this.cb_device.Properties.NullValuePrompt = resources.GetString("cb_device.Properties.NullValuePrompt");
            this.cb_device.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cb_device.Properties.NullValuePromptShowForEmptyValue")));
            this.cb_device.Properties.PopupSizeable = false;
            // 
            // cb_team
            // 
            resources.ApplyResources(this.cb_team, "cb_team");
            this.cb_team.Name = "cb_team";
            this.cb_team.Properties.AccessibleDescription = resources.GetString("cb_team.Properties.AccessibleDescription");
            this.cb_team.Properties.AccessibleName = resources.GetString("cb_team.Properties.AccessibleName");
            this.cb_team.Properties.AutoHeight = ((bool)(resources.GetObject("cb_team.Properties.AutoHeight")));
            this.cb_team.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cb_team.Properties.Buttons"))))});
            this.cb_team.Properties.NullText = resources.GetString("cb_team.Properties.NullText");
            this.cb_team.Properties.NullValuePrompt = resources.GetString("cb_team.Properties.NullValuePrompt");
            this.cb_team.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cb_team.Properties.NullValuePromptShowForEmptyValue")));
            this.cb_team.Properties.PopupSizeable = false;
            // 
            // cb_entrance
            // 
            resources.ApplyResources(this.cb_entrance, "cb_entrance");
            this.cb_entrance.Name = "cb_entrance";
            this.cb_entrance.Properties.AccessibleDescription = resources.GetString("cb_entrance.Properties.AccessibleDescription");
            this.cb_entrance.Properties.AccessibleName = resources.GetString("cb_entrance.Properties.AccessibleName");
            this.cb_entrance.Properties.AutoHeight = ((bool)(resources.GetObject("cb_entrance.Properties.AutoHeight")));
            this.cb_entrance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cb_entrance.Properties.Buttons"))))});
            this.cb_entrance.Properties.NullText = resources.GetString("cb_entrance.Properties.NullText");
            this.cb_entrance.Properties.NullValuePrompt = resources.GetString("cb_entrance.Properties.NullValuePrompt");
            this.cb_entrance.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cb_entrance.Properties.NullValuePromptShowForEmptyValue")));
            this.cb_entrance.Properties.PopupSizeable = false;
            // 
            // menu_preview
            // 
            resources.ApplyResources(this.menu_preview, "menu_preview");
            this.menu_preview.Image = global::ELTATIX.Properties.Resources.Preview_16x16;
            this.menu_preview.Name = "menu_preview";
            // 
            // menu_print
            // 
            resources.ApplyResources(this.menu_print, "menu_print");
            this.menu_print.Image = global::ELTATIX.Properties.Resources.Print_16x16;
            this.menu_print.Name = "menu_print";
            // 
            // RecordForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "RecordForm";
            this.Load += new System.EventHandler(this.RecordForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_end.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_end.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_start.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_key.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_device.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_team.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_entrance.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn col_time;
        private DevExpress.XtraGrid.Columns.GridColumn col_driver;
        private DevExpress.XtraGrid.Columns.GridColumn col_netWeight;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btn_search;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit date_end;
        private DevExpress.XtraEditors.DateEdit date_start;
        private DevExpress.XtraEditors.TextEdit text_key;
        private DevExpress.XtraGrid.Columns.GridColumn col_number;
        private DevExpress.XtraGrid.Columns.GridColumn col_state;
        private DevExpress.XtraGrid.Columns.GridColumn col_device;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.ToolStripMenuItem menu_preview;
        private System.Windows.Forms.ToolStripMenuItem menu_print;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit cb_device;
        private DevExpress.XtraEditors.LookUpEdit cb_team;
        private DevExpress.XtraEditors.LookUpEdit cb_entrance;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
    }
}
