/*
 * Two spreadsheet formats; Excel2003 is 0, so it is the default value.
 */
namespace CydeTo.Utils.NPOIExtend
{
    public enum ExcelType
    {
        Excel2003 = 0,
        Excel2007 = 1
    }
}
