/*
 * Fills a spreadsheet template with one inspection record and prints or previews it. The
 * constructor loads the .xlt template from the PrintTemplate folder under the current directory.
 * It applies the paper size, orientation and margins returned by configRepository.Get(), then
 * copies each record property into the cells mapped by the enabled printset rows. Print and
 * PrintPreview act on that filled workbook, so the record is fixed once the object is constructed.
 */
using DORRALIO.Model;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System;
using System.Linq;
using System.Reflection;

namespace DORRALIO.Code
{
    public class Printer
    {
        private SpreadsheetControl spreadsheetControl1;//电子表格

        private readonly PrintSetRepository printSetRepository;

        private ConfigRepository configRepository;
        /// <summary>
        /// 加载模型
        /// </summary>
        /// <param name="templateName"></param>
        /// <param name="model"></param>
        public Printer(string templateName, RecordModel model)
        {
            spreadsheetControl1 = new SpreadsheetControl();
            printSetRepository = new PrintSetRepository();
            configRepository = new ConfigRepository();
            // OpenFile must run first, because it sets the worksheet field that FillModel writes
            // into.
            OpenFile(templateName);
            FillModel(model);
        }
        /// <summary>
        /// 加载打印模板
        /// </summary>
        /// <param name="templateName"></param>
        private void OpenFile(string templateName)
        {
            string templatePath = Environment.CurrentDirectory + "/PrintTemplate/" + templateName + ".xlt";
            if (!string.IsNullOrEmpty(templatePath))
            {
                IWorkbook book = spreadsheetControl1.Document;
                book.LoadDocument(templatePath, DevExpress.Spreadsheet.DocumentFormat.Xlt);
                // The unit is set before the margins below, so a margin value of 0.7 means 0.7 cm.
                book.Unit = DevExpress.Office.DocumentUnit.Centimeter;
                worksheet = book.Worksheets[0];
                var printSetting = configRepository.Get();
                worksheet.ActiveView.PaperKind = printSetting.PaperKind;
                worksheet.ActiveView.Orientation = printSetting.Orientation;
                spreadsheetControl1.Options.Print.ShowMarginsWarning = false;
                Margins margins = worksheet.ActiveView.Margins;

                margins.Left = printSetting.Left;
                margins.Top = printSetting.Top;
                margins.Right = printSetting.Right;
                margins.Bottom = printSetting.Bottom;
            }
        }

        private Worksheet worksheet;

        /// <summary>
        /// 填充打印模板
        /// </summary>
        /// <param name="model"></param>
        private void FillModel(RecordModel model)
        {
            // The rows are loaded synchronously in id order, and disabled rows are dropped so
            // their fields are never written.
            var columnCoordList = printSetRepository.GetList().Where(c => c.InUse).ToList();

            PropertyInfo[] properties = model.GetType().GetProperties();
            foreach (var pro in properties)
            {
                // Names must match exactly, including case. If two enabled rows share a FieldName,
                // only the one with the lower id is used.
                var coord = columnCoordList.FirstOrDefault(c => c.FieldName == pro.Name)?.CellCoord;
                if (!string.IsNullOrEmpty(coord))
                {
                    // One field can go to several cells. CellCoord "B3,F3" with Number "A001"
                    // writes "A001" to both cells, and the empty piece in "B3,,F3" is skipped.
                    foreach (var cell in coord.Split(','))
                    {
                        if (!string.IsNullOrEmpty(cell))
                        {
                            // A null property writes null to the cell; any other value is assigned
                            // as its ToString text.
                            worksheet.Cells[cell].Value = pro.GetValue(model)?.ToString();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <returns></returns>
        public bool Print()
        {
            spreadsheetControl1.Print();
            return true;
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <returns></returns>
        public bool PrintPreview()
        {
            spreadsheetControl1.ShowPrintPreview();
            return true;
        }
    }
}
