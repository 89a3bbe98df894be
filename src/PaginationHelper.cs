/*
 * Forwards each call unchanged to the NpoiTableExt method of the same name with the same
 * arguments, so callers can use plain static calls. It adds no checks or state of its own.
 */
using NPOI.XWPF.UserModel;

namespace ReboundAnalyzer
{
    /// <summary>
    /// 表格排版方法的普通静态入口：using static 只导入扩展方法的扩展调用形式，
    /// 按普通方法名直接调用时由这里转交 NpoiTableExt
    /// </summary>
    public static class PaginationHelper
    {
        /// <summary>
        /// Row and column indexes pass straight through; their valid ranges are whatever
        /// NpoiTableExt accepts.
        /// </summary>
        public static void MergeHorizontal(XWPFTable table, int rowIndex, int startCol, int endCol)
        {
            NpoiTableExt.MergeHorizontal(table, rowIndex, startCol, endCol);
        }

        public static void MergeVertical(XWPFTable table, int startRow, int endRow, int colIndex)
        {
            NpoiTableExt.MergeVertical(table, startRow, endRow, colIndex);
        }

        public static void SetRowAlignment(XWPFTable table, int rowIndex, ParagraphAlignment alignment)
        {
            NpoiTableExt.SetRowAlignment(table, rowIndex, alignment);
        }

        public static void SetColumnWidths(XWPFTable table, int[] colWidths)
        {
            NpoiTableExt.SetColumnWidths(table, colWidths);
        }
    }
}
