/*
 * Stand-in for the DevExpress grid (XtraGrid: GridControl, GridView, GridColumn) built on
 * System.Windows.Forms: GridControl is a UserControl hosting a DataGridView. The rows are the items
 * of DataSource (any IEnumerable or IListSource); each visible GridColumn shows the property named
 * by its FieldName, formatted with its DisplayFormat, under its Caption. It also keeps the focused
 * row, a footer line with the columns' summaries, a "loading"
 * panel, the column layout saved to and restored from XML, and exports the shown rows to .xls/.xlsx
 * with NPOI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraGrid
{
    /// <summary>表格控件：DataGridView 显示 MainView 的列和 DataSource 的行</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        internal readonly Label Footer = new Label();
        private readonly Label loading = new Label();
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.ReadOnly = true;
            Grid.RowHeadersVisible = false;
            Grid.MultiSelect = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.AllowUserToOrderColumns = true;
            Grid.BackgroundColor = SystemColors.Window;
            Footer.Dock = DockStyle.Bottom;
            Footer.Height = 22;
            Footer.Visible = false;
            Footer.Paint += (s, e) => (mainView as GridView)?.PaintFooter(e.Graphics);
            loading.Text = "Loading...";
            loading.AutoSize = true;
            loading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            loading.BackColor = SystemColors.Info;
            loading.Visible = false;
            Controls.Add(loading);
            Controls.Add(Grid);
            Controls.Add(Footer);
        }

        /// <summary>行的来源：IEnumerable 或 IListSource</summary>
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; (mainView as GridView)?.RefreshData(); }
        }

        /// <summary>显示数据的视图</summary>
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null && value.GridControl != this) value.GridControl = this; }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public DevExpress.XtraEditors.ControlNavigator EmbeddedNavigator { get; } = new DevExpress.XtraEditors.ControlNavigator();

        /// <summary>DataSource 的行（IListSource 取其列表）</summary>
        internal IList<object> Items()
        {
            var source = dataSource is IListSource ls ? ls.GetList() : dataSource as IEnumerable;
            return source == null || source is string ? new List<object>() : source.Cast<object>().ToList();
        }

        internal void ShowLoading(bool visible)
        {
            loading.Location = new Point(Math.Max(0, (Width - loading.Width) / 2), Math.Max(0, (Height - loading.Height) / 2));
            loading.Visible = visible;
            if (visible) loading.BringToFront();
            UseWaitCursor = visible;
        }

        /// <summary>导出为 Excel 97-2003 (.xls)</summary>
        public void ExportToXls(string filePath) => Export(new HSSFWorkbook(), filePath);

        /// <summary>导出为 Excel 2007 (.xlsx)</summary>
        public void ExportToXlsx(string filePath) => Export(new XSSFWorkbook(), filePath);

        /// <summary>表头为列标题，每行每个显示列一格：数值和日期写成带格式的数值，其余写显示文本</summary>
        private void Export(IWorkbook book, string filePath)
        {
            var view = mainView as GridView;
            var columns = view?.ShownColumns() ?? new List<GridColumn>();
            var sheet = book.CreateSheet("Sheet1");
            var header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++) header.CreateCell(c).SetCellValue(columns[c].ShownCaption);
            var styles = new Dictionary<GridColumn, ICellStyle>();
            var items = view == null ? new List<object>() : view.Rows;
            for (int r = 0; r < items.Count; r++)
            {
                var row = sheet.CreateRow(r + 1);
                for (int c = 0; c < columns.Count; c++)
                {
                    var value = columns[c].ValueOf(items[r]);
                    var cell = row.CreateCell(c);
                    if (value is DateTime || (value is IConvertible && !(value is string) && !(value is bool) && !(value is char) && !(value is Enum)))
                    {
                        if (value is DateTime d) cell.SetCellValue(d);
                        else cell.SetCellValue(Convert.ToDouble(value));
                        if (!styles.TryGetValue(columns[c], out var style))
                        {
                            style = book.CreateCellStyle();
                            style.DataFormat = book.CreateDataFormat().GetFormat(columns[c].ExcelFormat(value is DateTime));
                            styles[columns[c]] = style;
                        }
                        cell.CellStyle = style;
                    }
                    else cell.SetCellValue(columns[c].Text(items[r]));
                }
            }
            for (int c = 0; c < columns.Count; c++) sheet.SetColumnWidth(c, Math.Min(255, Math.Max(10, columns[c].Width / 7)) * 256);
            using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write)) book.Write(stream);
        }

        public void BeginInit() { }

        public void EndInit() { (mainView as GridView)?.Rebuild(); }
    }

    /// <summary>视图集合（设计器登记用）</summary>
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    /// <summary>汇总项：SummaryType 为 None 时不显示</summary>
    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;

        public string FieldName { get; set; }

        public string DisplayFormat { get; set; }
    }

    /// <summary>列的页脚汇总项</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>表格列：显示行对象中 FieldName 指定的属性</summary>
    public class GridColumn : Component
    {
        private string fieldName = "", caption;
        private bool visible = true;
        private int visibleIndex = -1, width = 75;

        public GridColumn() { Summary = new GridColumnSummaryItemCollection(this); }

        /// <summary>所属视图</summary>
        public GridView View { get; internal set; }

        public string Name { get; set; }

        public string FieldName { get => fieldName; set { fieldName = value ?? ""; View?.Rebuild(); } }

        public string Caption { get => caption; set { caption = value; View?.Rebuild(); } }

        public bool Visible { get => visible; set { visible = value; View?.Rebuild(); } }

        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; View?.Rebuild(); } }

        public int Width { get => width; set { width = value; View?.Rebuild(); } }

        public int MinWidth { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        /// <summary>
        /// ImageIndex and SvgImage are only held, so column headers show no image here, unlike
        /// DevExpress.
        /// </summary>
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();

        public GridColumnSummaryItemCollection Summary { get; }

        /// <summary>用户在表格里改的列宽和位置（不重建表格）</summary>
        internal void SetLayout(int width, int index) { this.width = width; visibleIndex = index; }

        internal string ShownCaption => string.IsNullOrEmpty(caption) ? fieldName : caption;

        /// <summary>行对象中本列的值（属性或 DataRowView 列）</summary>
        internal object ValueOf(object row)
        {
            if (row == null || fieldName == "") return null;
            var value = TypeDescriptor.GetProperties(row).Find(fieldName, true)?.GetValue(row);
            return value is DBNull ? null : value;
        }

        /// <summary>按 DisplayFormat 格式化的显示文本</summary>
        internal string Text(object row) => Format(ValueOf(row));

        internal string Format(object value)
        {
            if (value == null) return "";
            var format = DisplayFormat.FormatString;
            return !string.IsNullOrEmpty(format) && value is IFormattable f ? f.ToString(format, null) : value.ToString();
        }

        /// <summary>导出用的 Excel 数字格式：格式串中的字母作为文字</summary>
        internal string ExcelFormat(bool date)
        {
            var format = DisplayFormat.FormatString;
            if (date) return "yyyy-mm-dd hh:mm:ss";
            if (string.IsNullOrEmpty(format) || format.Length == 1) return "General";
            return string.Concat(format.Select(ch => char.IsLetter(ch) ? "\"" + ch + "\"" : ch.ToString()));
        }
    }

    /// <summary>视图的列集合；Columns["字段名"] 按 FieldName 找列</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.Rebuild();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.Rebuild();
        }
    }

    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        private readonly GridColumn column;

        internal GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }

        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }

        protected override void InsertItem(int index, GridSummaryItem item)
        {
            if (string.IsNullOrEmpty(item.FieldName)) item.FieldName = column.FieldName;
            base.InsertItem(index, item);
        }
    }

    public class OptionsColumn
    {
        /// <summary>
        /// AllowEdit and ReadOnly per column are never read. Only the view-wide OptionsBehavior
        /// flags set DataGridView.ReadOnly, while DevExpress honours these per column.
        /// </summary>
        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly { get; set; }

        public DefaultBoolean AllowGroup { get; set; }
    }

    public class GridColumnImageOptions
    {
        public int ImageIndex { get; set; } = -1;

        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }

        public int FocusedRowHandle { get; }
    }

    /// <summary>视图基类</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        /// <summary>显示本视图的表格控件</summary>
        public GridControl GridControl
        {
            get => gridControl;
            set { gridControl = value; OnGridControlChanged(); if (value != null && value.MainView != this) value.MainView = this; }
        }

        /// <summary>列宽或列顺序被用户改动后触发</summary>
        public event EventHandler Layout;

        protected void RaiseLayout() => Layout?.Invoke(this, EventArgs.Empty);

        protected virtual void OnGridControlChanged() { }

        public virtual void BeginInit() { }

        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>表格视图：把列和行放进 GridControl 的 DataGridView</summary>
    public class GridView : BaseView
    {
        /// <summary>当前显示的行对象（按 DataGridView 的行顺序）</summary>
        internal List<object> Rows = new List<object>();
        private bool initializing, rebuilding;
        private int focused = int.MinValue;
        private DataGridView hooked;

        public GridView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        /// <summary>行数</summary>
        public int RowCount => Rows.Count;

        /// <summary>焦点行号；-1 表示没有焦点行</summary>
        public int FocusedRowHandle
        {
            // With no current row this stub gives -1. DevExpress returns
            // GridControl.InvalidRowHandle (int.MinValue) and uses negative handles such as -1 for
            // group rows.
            get => Grid?.CurrentRow?.Index ?? -1;
            set
            {
                var grid = Grid;
                if (grid == null) return;
                if (value >= 0 && value < grid.Rows.Count && grid.Columns.Cast<DataGridViewColumn>().Any(c => c.Visible))
                    grid.CurrentCell = grid.Rows[value].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                else { grid.CurrentCell = null; grid.ClearSelection(); }
                CheckFocus();
            }
        }

        /// <summary>显示或隐藏“加载中”面板</summary>
        public bool LoadingPanelVisible
        {
            get => loadingVisible;
            set { loadingVisible = value; GridControl?.ShowLoading(value); }
        }
        private bool loadingVisible;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>双击数据行</summary>
        public event EventHandler DoubleClick;

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < Rows.Count ? Rows[rowHandle] : null;

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        /// <summary>重新读取 DataSource 的行</summary>
        public void RefreshData() => Rebuild();

        private DataGridView Grid => GridControl?.Grid;

        protected override void OnGridControlChanged() => Rebuild();

        public override void BeginInit() { initializing = true; }

        public override void EndInit() { initializing = false; Rebuild(); }

        /// <summary>按列和 DataSource 重建 DataGridView 的列和行</summary>
        internal void Rebuild()
        {
            var grid = Grid;
            if (initializing || rebuilding || grid == null) return;
            rebuilding = true;
            try
            {
                Hook(grid);
                grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                if (Appearance.FocusedRow.Options.UseBackColor && !Appearance.FocusedRow.BackColor.IsEmpty)
                {
                    grid.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
                    grid.DefaultCellStyle.SelectionForeColor = grid.DefaultCellStyle.ForeColor.IsEmpty ? SystemColors.ControlText : grid.DefaultCellStyle.ForeColor;
                }
                grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow ? Color.FromArgb(242, 245, 250) : Color.Empty;
                GridControl.Footer.Visible = OptionsView.ShowFooter;
                var shown = ShownColumns();
                grid.Rows.Clear();
                grid.Columns.Clear();
                foreach (var column in shown)
                {
                    // Columns are built NotSortable, so clicking a header never sorts here, while
                    // a DevExpress grid sorts on a header click by default.
                    var gc = new DataGridViewTextBoxColumn
                    {
                        Name = column.Name ?? column.FieldName,
                        HeaderText = column.ShownCaption,
                        Width = Math.Max(column.Width, column.MinWidth),
                        MinimumWidth = Math.Max(2, column.MinWidth),
                        SortMode = DataGridViewColumnSortMode.NotSortable,
                        Tag = column,
                    };
                    grid.Columns.Add(gc);
                }
                Rows = GridControl.Items().ToList();
                foreach (var item in Rows)
                    grid.Rows.Add(shown.Select(c => (object)c.Text(item)).ToArray());
                // Each rebuild, including one from setting DataSource, leaves no row focused
                // (handle -1) and then raises FocusedRowChanged if a row had focus. DevExpress
                // focuses the first row of new data.
                grid.CurrentCell = null;
                grid.ClearSelection();
                GridControl.Footer.Invalidate();
            }
            finally { rebuilding = false; }
            CheckFocus();
        }

        /// <summary>可见列，按 VisibleIndex（未设的按加入顺序排在后面）</summary>
        internal List<GridColumn> ShownColumns() =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();

        private void Hook(DataGridView grid)
        {
            if (hooked == grid) return;
            hooked = grid;
            grid.CurrentCellChanged += (s, e) => { if (!rebuilding) CheckFocus(); };
            // DoubleClick is raised only for data-row cells here. DevExpress raises the view's
            // DoubleClick for a double click anywhere in it, headers and empty area included.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DoubleClick?.Invoke(this, e); };
            grid.ColumnWidthChanged += (s, e) => ColumnMoved(e.Column);
            grid.ColumnDisplayIndexChanged += (s, e) => ColumnMoved(e.Column);
            grid.Scroll += (s, e) => GridControl.Footer.Invalidate();
        }

        /// <summary>用户改了列宽或顺序：记回 GridColumn，通知 Layout</summary>
        private void ColumnMoved(DataGridViewColumn gc)
        {
            if (rebuilding || !(gc.Tag is GridColumn column)) return;
            rebuilding = true;
            foreach (DataGridViewColumn c in hooked.Columns)
                if (c.Tag is GridColumn g) g.SetLayout(c.Width, c.DisplayIndex);
            rebuilding = false;
            GridControl.Footer.Invalidate();
            RaiseLayout();
        }

        private void CheckFocus()
        {
            var now = FocusedRowHandle;
            if (now == focused) return;
            var prev = focused == int.MinValue ? -1 : focused;
            focused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }

        /// <summary>页脚：每个有汇总项的列下面写汇总值</summary>
        internal void PaintFooter(Graphics g)
        {
            var grid = Grid;
            if (grid == null) return;
            foreach (DataGridViewColumn gc in grid.Columns)
            {
                if (!(gc.Tag is GridColumn column)) continue;
                var text = FooterText(column);
                if (text == "") continue;
                var rect = grid.GetColumnDisplayRectangle(gc.Index, false);
                if (rect.Width > 0)
                    TextRenderer.DrawText(g, text, grid.Font, new Rectangle(rect.X + 2, 0, rect.Width - 4, GridControl.Footer.Height), grid.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>列的汇总文本（求和、计数、最小、最大、平均）</summary>
        internal string FooterText(GridColumn column)
        {
            var texts = new List<string>();
            // Custom summaries are skipped and show nothing. DevExpress computes them through its
            // CustomSummaryCalculate event, which this stub lacks.
            foreach (var item in column.Summary.Where(s => s.SummaryType != SummaryItemType.None && s.SummaryType != SummaryItemType.Custom))
            {
                var source = Columns[item.FieldName] ?? column;
                var values = Rows.Select(source.ValueOf).Where(v => v != null).ToList();
                object result;
                if (item.SummaryType == SummaryItemType.Count) result = values.Count;
                else
                {
                    var numbers = values.Select(v => Convert.ToDouble(v)).ToList();
                    result = item.SummaryType == SummaryItemType.Sum ? numbers.Sum()
                        : numbers.Count == 0 ? 0d
                        : item.SummaryType == SummaryItemType.Min ? numbers.Min()
                        : item.SummaryType == SummaryItemType.Max ? numbers.Max() : numbers.Average();
                }
                texts.Add(string.IsNullOrEmpty(item.DisplayFormat) ? source.Format(result) : string.Format(item.DisplayFormat, result));
            }
            return string.Join(" ", texts);
        }

        /// <summary>把列的显示、顺序、宽度和汇总写入 XML 文件</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            // The XML has this stub's own shape (GridLayout, Column, Summary), so DevExpress
            // layout files and these files are not interchangeable.
            new XElement("GridLayout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName),
                new XAttribute("Visible", c.Visible), new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width),
                c.Summary.Select(s => new XElement("Summary", new XAttribute("Type", s.SummaryType), new XAttribute("FieldName", s.FieldName ?? ""), new XAttribute("Format", s.DisplayFormat ?? "")))))).Save(xmlFile);
        }

        /// <summary>从 SaveLayoutToXml 写的文件恢复列的显示、顺序、宽度和汇总（按列名）</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            var root = XElement.Load(xmlFile);
            initializing = true;
            try
            {
                foreach (var e in root.Elements("Column"))
                {
                    var column = Columns.FirstOrDefault(c => (c.Name ?? "") == (string)e.Attribute("Name"));
                    if (column == null) continue;
                    column.Visible = (bool)e.Attribute("Visible");
                    column.VisibleIndex = (int)e.Attribute("VisibleIndex");
                    column.Width = (int)e.Attribute("Width");
                    column.Summary.Clear();
                    foreach (var s in e.Elements("Summary"))
                        column.Summary.Add(new GridColumnSummaryItem((SummaryItemType)Enum.Parse(typeof(SummaryItemType), (string)s.Attribute("Type")), (string)s.Attribute("FieldName"), (string)s.Attribute("Format")));
                }
            }
            finally { initializing = false; }
            Rebuild();
        }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }

        public DefaultBoolean AlignGroupSummaryInGroupRow { get; set; }

        public DefaultBoolean AllowGroupExpandAnimation { get; set; }

        public bool AutoExpandAllGroups { get; set; }
    }

    /// <summary>
    /// AllowFilter and AllowGroup, like the other group and filter options below, are only stored.
    /// This stub has no filtering, grouping or group panel, all of which DevExpress offers by
    /// default.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public DefaultBoolean ShowAddNewSummaryItem { get; set; }

        public bool ShowFooterItem { get; set; }

        public bool ShowGroupSummaryEditorItem { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowGroupExpandCollapseButtons { get; set; } = true;

        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>表格内嵌导航条：只保存设计器设的值</summary>
    public class ControlNavigator
    {
        public string AccessibleDescription { get; set; }

        public string AccessibleName { get; set; }

        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

        public AnchorStyles Anchor { get; set; }

        public Image BackgroundImage { get; set; }

        public ImageLayout BackgroundImageLayout { get; set; }

        public ImeMode ImeMode { get; set; }

        public Size MaximumSize { get; set; }

        public NavigatorButtonsTextLocation TextLocation { get; set; }

        public string ToolTip { get; set; }

        public ToolTipIconType ToolTipIconType { get; set; }

        public string ToolTipTitle { get; set; }
    }

    public enum NavigatorButtonsTextLocation { None, Center, Begin, End }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>显示格式：FormatString 交给值的 ToString(format)</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = "";
    }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindowsLogo }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>SVG 图像：设计器从 resx 读出的值（这里总是空）</summary>
    public class SvgImage
    {
    }
}
