/*
 * Turns two BOM rows into Excel rows, writes them with ExcelHelper's private static
 * EntityListToExcel2003, reached by reflection, into a temporary .xls file, reads the file back
 * with ExcelToDataTable, and looks cells up by the column headers taken from BomExcelData's
 * Description attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using CydeTo.DataTools;
using CydeTo.Helper.Excel;
using Xunit;

// The Excel export of an order's bill of materials, written to a real .xls file as the export
// writes it behind its save dialog, and read back by the import.
public class ExcelTests
{
    [Fact]
    public void BillOfMaterialsIsWrittenToXlsAndReadBack()
    {
        var rows = ExcelExportHelper.OutitemBom2ExcelData(new List<OutitemBomData>
        {
            new OutitemBomData { code = "B1", name = "边框", count = 2, length = 1200, P1Angle = "45", P2Angle = "90", processing = "上", cc_code = "CC1", color = "白" },
            new OutitemBomData { code = "B2", name = "?" }
        });
        // Maps each property name to its Description, or to an empty string, so a cell is found by
        // the same header that was written.
        var heads = typeof(BomExcelData).GetProperties().ToDictionary(p => p.Name, p => ((DescriptionAttribute)Attribute.GetCustomAttribute(p, typeof(DescriptionAttribute)))?.Description ?? "");
        string path = Path.Combine(Path.GetTempPath(), "bom-" + Guid.NewGuid().ToString("N") + ".xls");
        try
        {
            // The method is static, so Invoke takes a null target; the file path comes first among
            // its arguments.
            typeof(ExcelHelper).GetMethod("EntityListToExcel2003", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { path, heads, rows, "BOM", false });

            var table = ExcelHelper.ExcelToDataTable(path, true);

            Assert.Equal(1, table.Rows.Count);
            Assert.Equal("B1", table.Rows[0][heads["Code"]]);
            // Cells come back as strings, so the length 1200 is compared as "1200".
            Assert.Equal("1200", table.Rows[0][heads["Length"]]);
            Assert.Equal("90", table.Rows[0][heads["Angle2"]]);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
