/*
 * Moves data between spreadsheets and objects using NPOI. The non-generic class exports a list of
 * objects to an .xls file chosen in a save dialog, with headers from each property's Description
 * attribute and an optional merged title row. It also reads the first sheet of an .xls or .xlsx
 * file into an untyped DataTable. The generic class imports a sheet into objects of T: header
 * cells are matched to T's property names or Alias values, typed columns are built from the
 * matches, each later row is read cell by cell, and the table is then mapped onto new T instances.
 */
using DevExpress.XtraEditors;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CydeTo;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// Excel操作类
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// 导出Excle
        /// </summary>
        /// <param name="sheetName"></param>
        /// <param name="data"></param>
        /// <param name="showtitle">是否显示sheetName抬头</param>
        public static void SaveToExcel<T>(string sheetName, List<T> data, bool showtitle = true)
        {
            try
            {
                sheetName = FileHelper.CheckFileName(sheetName);
                // A name containing a hyphen is used as is; any other name gets an underscore and
                // a 14-digit local timestamp in year, month, day, hour, minute, second order, so
                // "Orders" becomes "Orders_" followed by those digits.
                var saveFileDialog = new SaveFileDialog
                {
                    Filter = "导出Excel (*.xls)|*.xls",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    Title = "导出文件保存路径",
                    FileName = sheetName.Contains("-") ? sheetName : string.Format("{0}_{1}", sheetName, DateTime.Now.ToString("yyyyMMddHHmmss"))
                };

                // The file name is cleaned again because the timestamp was added after the first
                // clean of the sheet name.
                saveFileDialog.FileName = FileHelper.CheckFileName(saveFileDialog.FileName); 
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    return;
                var savepath = saveFileDialog.FileName;

                // Cancelling returns before anything is written, and an empty path is treated the
                // same way.
                if (savepath.Length == 0)
                    return;

                PropertyInfo[] p_pi = typeof(T).GetProperties();
                // Only readable and writable properties become columns, and any property named Id
                // is left out of the export.
                var pros = p_pi.Where(p => p.CanRead && p.CanWrite && p.Name != "Id").ToList();

                // Keys are property names and values are header texts; a property without a
                // Description attribute gets an empty header cell, and the sheet's columns follow
                // the order of these keys.
                var cellHead = new Dictionary<string, string>();
                foreach (var pi in pros)
                {

                    var desatt = (DescriptionAttribute)Attribute.GetCustomAttribute(pi, typeof(DescriptionAttribute));
                    var name = desatt == null ? "" : desatt.Description;
                    // ContainsKey keeps the first property when reflection returns two with the
                    // same name, which would otherwise make Add throw.
                    if (!cellHead.ContainsKey(pi.Name))
                        cellHead.Add(pi.Name, name);
                }
                EntityListToExcel2003(savepath, cellHead, data, sheetName, showtitle);
                // Choosing Cancel keeps the saved file but does not open it.
                if (XtraMessageBox.Show(Localization.MessageInfo.ExportSuccessAndOpen, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return;

                // Opens the saved file with whatever program the system associates with .xls
                // files.
                Process.Start(savepath);
            }
            catch (InvalidOperationException ex)
            {
                // Only InvalidOperationException is shown to the user here; any other exception
                // from the dialog, the export or Process.Start reaches the caller.
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }

        /// <summary>  
        /// 实体类集合转换Excel文件（Excel 2003）  
        /// </summary>  
        /// <typeparam name="T">实体类类型</typeparam>  
        /// <param name="filePath">Excel文件物理路径</param>  
        /// <param name="cellHeard">Excel表头与实体类对应（key:实体类字段名称 value:Excel表头名称）</param>  
        /// <param name="enList">List实体类集合</param>  
        /// <param name="sheetName">Excel工作表Sheet名</param>  
        /// <param name="showtitle">是否显示sheetName抬头</param>
        private static void EntityListToExcel2003(string filePath, Dictionary<string, string> cellHeard, IList enList, string sheetName, bool showtitle)
        {
            // The workbook is built entirely in memory in the binary .xls format and only written
            // at the end, so a failure before the write creates no file; the catch rethrows to
            // SaveToExcel.
            try
            {
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet(sheetName);
                IRow headRow = sheet.CreateRow(0);
                //表头样式  
                var headList = cellHeard.Keys.ToList();
                for (int i = 0; i < headList.Count; i++)
                {
                    ICell cell = headRow.CreateCell(i);
                    cell.SetCellValue(cellHeard[headList[i]]);

                    // A new style and font are made for every header cell, each with centred text
                    // and the same font weight.
                    HSSFCellStyle headStyle = (HSSFCellStyle)workbook.CreateCellStyle();
                    headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    HSSFFont font = (HSSFFont)workbook.CreateFont();
                    font.Boldweight = 32767;
                    headStyle.SetFont(font);
                    cell.CellStyle = headStyle;
                }
                // Data starts at row 1 because row 0 holds the header.
                int rowIndex = 1;
                foreach (var en in enList)
                {
                    IRow dataRow = sheet.CreateRow(rowIndex);
                    for (int i = 0; i < headList.Count; i++)
                    {
                        string text = "";
                        object value = null;
                        PropertyInfo p = null;
                        // A key of the form Parent.Child reads the Child property of the object
                        // held in Parent; only the first two parts are used, so Address.City.Name
                        // reads Address.City.
                        if (headList[i].IndexOf(".") >= 0)
                        {
                            var pNames = headList[i].Split(new string[] { ".", }, StringSplitOptions.RemoveEmptyEntries);
                            var parentName = pNames[0];
                            var cName = pNames[1];
                            var pi = en.GetType().GetProperty(parentName);
                            if (pi != null)
                            {
                                var parent = en.GetType().GetProperty(parentName).GetValue(en, null);
                                p = pi.PropertyType.GetProperty(cName);
                                if (p != null)
                                {
                                    value = p.GetValue(parent, null);
                                }
                            }
                        }
                        else
                        {
                            // A key that matches no property on the item leaves its cell as empty
                            // text.
                            p = en.GetType().GetProperty(headList[i]);
                            if (p != null)
                            {
                                value = p.GetValue(en, null);
                            }
                        }
                        if (value != null)
                        {
                            text = value.ToString();
                            // A DateTime holding its minimum value prints in this string form and
                            // is blanked, so unset dates show as empty cells.
                            if (text.Trim() == "0001/1/1 0:00:00" || text.Trim() == "0001/1/1 23:59:59")
                            {
                                text = "";
                            }
                        }
                        // Every cell is written as a string, so numbers and dates are text in the
                        // saved sheet.
                        dataRow.CreateCell(i).SetCellValue(text);
                    }
                    rowIndex++;
                }
                if (showtitle)
                {
                    // With a title, the header row is copied to row 1, moving the rows below down,
                    // and row 0 is recreated with one cell holding the sheet name, merged across
                    // the header columns and set in a 12-point font.
                    sheet.CopyRow(0, 1);
                    ICell subtitle = sheet.CreateRow(0).CreateCell(0);
                    subtitle.SetCellValue(sheetName);
                    sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, cellHeard.Count));
                    HSSFCellStyle headStyle = (HSSFCellStyle)workbook.CreateCellStyle();
                    headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    HSSFFont font = (HSSFFont)workbook.CreateFont();
                    font.Boldweight = 32767;
                    font.FontHeightInPoints = 12;
                    headStyle.SetFont(font);
                    subtitle.CellStyle = headStyle;
                }
                // FileMode.Create replaces any file already at the chosen path.
                using (FileStream stream = new FileStream(filePath, FileMode.Create))
                {
                    workbook.Write(stream);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 转换Excle为Datatable
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="isColumnName">是否需要将第一行数据作为列名使用</param>
        /// <returns>Datatble</returns>
        public static DataTable ExcelToDataTable(string filePath, bool isColumnName)
        {
            // Returns a table of the first sheet, or null when the path has neither .xlsx nor .xls
            // in it or any step throws.
            DataTable dataTable = null;
            FileStream fs = null;
            DataColumn column = null;
            DataRow dataRow = null;
            IWorkbook workbook = null;
            ISheet sheet = null;
            IRow row = null;
            ICell cell = null;
            int startRow = 0;
            try
            {
                // The workbook is read from a uniquely named copy in the temp folder, whatever
                // the source's format; a file already at that path is deleted first.
                var newPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
                if (File.Exists(newPath))
                {
                    File.Delete(newPath);
                }
                File.Copy(filePath, newPath);
                // The format is chosen from the source path, not the copy: .xlsx is tested first
                // because every .xlsx path also contains .xls. A path with neither leaves the
                // workbook null, and null is returned after the copy is deleted.
                using (fs = File.OpenRead(newPath))
                {
                    // 2007版本
                    if (filePath.IndexOf(".xlsx") > 0)
                        workbook = new XSSFWorkbook(fs);
                    // 2003版本
                    else if (filePath.IndexOf(".xls") > 0)
                        workbook = new HSSFWorkbook(fs);

                    if (workbook != null)
                    {
                        sheet = workbook.GetSheetAt(0);//读取第一个sheet，当然也可以循环读取每个sheet
                        dataTable = new DataTable();
                        if (sheet != null)
                        {
                            // LastRowNum is zero-based, so a sheet holding only row 0 gives 0 and
                            // the table stays without columns or rows; rows up to and including
                            // this index are read below.
                            int rowCount = sheet.LastRowNum;//总行数
                            if (rowCount > 0)
                            {
                                IRow firstRow = sheet.GetRow(0);//第一行
                                // The column count comes from the first row alone; LastCellNum is
                                // one past its last cell, and cells beyond it in later rows are
                                // not read.
                                int cellCount = firstRow.LastCellNum;//列数

                                //构建datatable的列
                                if (isColumnName)
                                {
                                    startRow = 1;//如果第一行是列名，则从第二行开始读取
                                    for (int i = 0; i < cellCount; ++i)
                                    {
                                        cell = firstRow.GetCell(i);
                                        // A repeated header text makes Columns.Add throw, which
                                        // ends in the catch and a null result.
                                        column = new DataColumn(cell != null && cell.StringCellValue != null ? cell.StringCellValue : "");
                                        dataTable.Columns.Add(column);
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < cellCount; ++i)
                                    {
                                        // Without a header row, columns are named column1, column2
                                        // and so on, and row 0 is read as data.
                                        column = new DataColumn("column" + (i + 1));
                                        dataTable.Columns.Add(column);
                                    }
                                }

                                //填充行
                                for (int i = startRow; i <= rowCount; ++i)
                                {
                                    row = sheet.GetRow(i);
                                    // Rows that do not exist in the sheet are skipped and get no
                                    // entry in the table.
                                    if (row == null) continue;

                                    dataRow = dataTable.NewRow();
                                    // Reading starts at the row's first defined cell; fields
                                    // before it keep the column default.
                                    for (int j = row.FirstCellNum; j < cellCount; ++j)
                                    {
                                        cell = row.GetCell(j);
                                        if (cell == null)
                                        {
                                            dataRow[j] = "";
                                        }
                                        else
                                        {
                                            //CellType(Unknown = -1,Numeric = 0,String = 1,Formula = 2,Blank = 3,Boolean = 4,Error = 5)
                                            switch (cell.CellType)
                                            {
                                                // Only blank, numeric and string cells are handled;
                                                // formula, boolean and error cells leave the field
                                                // at its default.
                                                case CellType.Blank:
                                                    dataRow[j] = "";
                                                    break;
                                                case CellType.Numeric:
                                                    // Numeric cells whose format index is one of the
                                                    // four listed are stored as DateTime, all others as
                                                    // their double value.
                                                    short format = cell.CellStyle.DataFormat;
                                                    //对时间格式（2015.12.5、2015.12.05、2015.12.5 13:30:36、2015.12.05 13:30:36等、2015/12/5、2015/12/05、2015/12/5 13:30:36、2015/12/05 13:30:36等）的处理
                                                    if (format == 14 || format == 31 || format == 57 || format == 58)
                                                        dataRow[j] = cell.DateCellValue;
                                                    else
                                                        dataRow[j] = cell.NumericCellValue;
                                                    break;
                                                case CellType.String:
                                                    dataRow[j] = cell.StringCellValue;
                                                    break;
                                            }
                                        }
                                    }
                                    dataTable.Rows.Add(dataRow);
                                }
                            }
                        }
                    }
                }

                // On failure the copy is left behind in the temp folder.
                File.Delete(newPath);
                return dataTable;
            }
            catch (Exception)
            {
                // On failure the stream is closed and null returned, so a caller cannot tell a
                // read error from an unsupported extension.
                if (fs != null)
                {
                    fs.Close();
                }
                return null;
            }
        }
    }

    /// <summary>
    /// T needs a public parameterless constructor because ConvertToList creates each item with new
    /// T().
    /// </summary>
    public class ExcelHelper<T> where T : new()
    {
        #region From Excel

        /// <summary>
        /// Returns null when the file does not exist, the sheet index is past the last sheet, or
        /// the header row is missing or cannot be mapped; otherwise one T per non-empty data row.
        /// </summary>
        public static List<T> Import(string path, int index = 0)
        {
            if (!File.Exists(path))
            {
                return null;
            }

            IWorkbook wk;
            // FileShare.ReadWrite lets the file be read while another process has it open for
            // writing; the workbook is fully loaded before the stream is closed.
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // WorkbookFactory picks the format from the file content, so the extension does
                // not matter here.
                wk = WorkbookFactory.Create(fs);
            }

            if (index >= wk.NumberOfSheets)
            {
                return null;
            }

            var sheet = wk.GetSheetAt(index);
            var table = GetSheetData(sheet);
            if (table == null)
            {
                return null;
            }
            var list = ConvertToList(table);

            return list;
        }

        private static DataTable GetSheetData(ISheet sheet)
        {
            var table = InitTable(sheet);
            if (table == null)
            {
                return null;
            }

            // Only rows stored in the sheet are enumerated, and row 0 is skipped as the header.
            var rowEnumerator = sheet.GetEnumerator();
            while (rowEnumerator.MoveNext())
            {
                var row = (IRow)rowEnumerator.Current;
                if (row.RowNum == 0)
                {
                    continue;
                }
                var dataRow = table.NewRow();
                // Each table column reads the sheet cell at the index stored for its header.
                for (var i = 0; i < table.Columns.Count; ++i)
                {
                    try
                    {
                        var type = table.Columns[i].DataType;
                        dataRow[i] = GetCellData(row.GetCell((int)table.Columns[i].ExtendedProperties["CellIndex"]), type) ?? DBNull.Value;
                    }
                    catch (Exception)
                    {
                        // A cell that cannot be read or stored in the column's type becomes DBNull
                        // instead of failing the row.
                        dataRow[i] = DBNull.Value;
                    }
                }
                // DBNull prints as an empty string, so a row is kept only if at least one mapped
                // cell has text; fully empty rows are dropped.
                if (dataRow.ItemArray.Any(o => o != null && !string.IsNullOrEmpty(o.ToString())))
                {
                    table.Rows.Add(dataRow);
                }
            }
            return table;
        }

        /// <summary>
        /// Only header cells whose text equals a property name or alias become columns, each typed
        /// like the property and remembering its sheet column in CellIndex; unmatched sheet columns
        /// are ignored.
        /// </summary>
        private static DataTable InitTable(ISheet sheet)
        {
            var header = sheet.GetRow(0);
            if (header == null)
            {
                return null;
            }
            try
            {
                var dic = GetDictionary();
                var dt = new DataTable();
                foreach (var cell in header.Cells)
                {
                    // A header cell that NPOI cannot return as text throws here, and the whole
                    // table becomes null.
                    var colName = cell.StringCellValue;
                    if (string.IsNullOrEmpty(colName) || !dic.Keys.Contains(colName))
                        continue;

                    // Nullable types are unwrapped because DataColumn does not accept Nullable<T>;
                    // a missing value is kept as DBNull instead.
                    var type = dic[colName];
                    // A repeated header throws here and ends in a null table.
                    dt.Columns.Add(cell.StringCellValue, Nullable.GetUnderlyingType(type) ?? type).ExtendedProperties["CellIndex"] = cell.ColumnIndex;
                }
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Maps each property's Alias, or its name when it has none, to its declared type; two
        /// properties with the same resulting key make Add throw, which InitTable turns into a null
        /// table.
        /// </summary>
        private static Dictionary<string, Type> GetDictionary()
        {
            var dic = new Dictionary<string, Type>();
            var properties = typeof(T).GetProperties();
            foreach (var pi in properties)
            {
                //判断是否有设置了别名
                var attr = pi.GetCustomAttributes(typeof(CydeTo.Attributes.Insight.Utils.Common.AliasAttribute), false);
                string systemName;
                if (attr.Length > 0)
                {
                    CydeTo.Attributes.Insight.Utils.Common.AliasAttribute attribute =
                        (CydeTo.Attributes.Insight.Utils.Common.AliasAttribute)attr[0];
                    systemName = attribute.Alias;

                }
                else
                    systemName = pi.Name;
                dic.Add(systemName, pi.PropertyType);
            }
            return dic;
        }

        /// <summary>
        /// Returns one cell's value shaped by the target column type, or null, which the caller
        /// stores as DBNull.
        /// </summary>
        private static object GetCellData(ICell cell, Type type)
        {
            if (cell == null)
            {
                return null;
            }
            switch (cell.CellType)
            {
                // Formula cells give null here rather than their cached result.
                case CellType.Unknown:
                case CellType.Blank:
                case CellType.Formula:
                case CellType.Error:
                    return null;
                case CellType.Numeric:
                    // A numeric cell feeding a DateTime column is read as a date; any other
                    // numeric cell is returned as a double.
                    if (type == typeof(DateTime))
                    {
                        return cell.DateCellValue;
                    }
                    return cell.NumericCellValue;
                case CellType.String:
                    if (type == typeof(DateTime))
                    {
                        return cell.DateCellValue;
                    }
                    // Enum-typed properties are resolved from the cell text by
                    // EnumConvertorHelper.GetEnum.
                    if (type.BaseType == typeof(Enum))
                    {
                        return CydeTo.Extensions.EnumConvertorHelper.GetEnum(cell.StringCellValue, type);
                    }
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Creates one T per row and copies each column whose name equals a writable property's
        /// alias or name; DBNull becomes null, and properties without a matching column keep the
        /// values new T() gave them.
        /// </summary>
        public static List<T> ConvertToList(DataTable table)
        {
            var list = new List<T>();
            var properties = typeof(T).GetProperties();
            foreach (DataRow row in table.Rows)
            {
                T t = new T();
                foreach (var pi in properties)
                {
                    //判断是否有设置了别名
                    var attr = pi.GetCustomAttributes(typeof(CydeTo.Attributes.Insight.Utils.Common.AliasAttribute), false);
                    string systemName;
                    if (attr.Length > 0)
                    {
                        CydeTo.Attributes.Insight.Utils.Common.AliasAttribute attribute =
                            (CydeTo.Attributes.Insight.Utils.Common.AliasAttribute)attr[0];
                        systemName = attribute.Alias;

                    }
                    else
                        systemName = pi.Name;
                    //防止赋null到Datetime为空的情况
                    if (table.Columns.Contains(systemName) && pi.CanWrite)
                    {
                        var val = row[systemName];

                        if (val == DBNull.Value)
                            val = null;
                        pi.SetValue(t, val, null);

                    }
                }
                list.Add(t);
            }
            return list;
        }
    }
}
