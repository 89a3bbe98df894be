/*
 * Extension methods that edit NPOI Word tables and document sections by writing the underlying
 * OpenXML properties of cells, rows, tables and sections directly. Public methods find a row or
 * cell with GetRow and GetCell, return or skip when that gives null, and hand the cell to private
 * helpers that create tcPr, tcBorders or merge elements only when needed. The merge methods
 * combine merge flags, content clearing and the border helpers in a fixed order, because later
 * border writes depend on earlier ones. Width helpers turn character counts into twips and write
 * them into the table grid and per-cell widths. Most property writers catch and discard
 * exceptions, so a failure leaves the document partly unchanged and raises no error.
 */
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using System;

namespace ReboundAnalyzer
{
    /// <summary>
    /// NPOI 表格合并与边框 — 借鉴 dotnet-spire-office-helper 的 SpireWordTableExt 设计思路
    /// 使用 NPOI OpenXmlFormats API 操作单元格合并和边框
    /// </summary>
    public static class NpoiTableExt
    {
        #region 内部辅助 — 获取/设置单元格内容

        /// <summary>
        /// Joins the text of every run of every paragraph in order with no separator, so a cell
        /// holding paragraphs "A" and "B" yields "AB"; a null cell yields an empty string.
        /// </summary>
        private static string GetCellText(XWPFTableCell cell)
        {
            if (cell == null) return string.Empty;
            var sb = new System.Text.StringBuilder();
            foreach (XWPFParagraph para in cell.Paragraphs)
            {
                foreach (XWPFRun run in para.Runs)
                    sb.Append(run.Text);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Removes paragraphs from index 0 until none remain, then adds one empty paragraph,
        /// because a WordprocessingML table cell must contain at least one paragraph. Cell
        /// properties such as merge flags and borders are left as they were, so the merge methods
        /// can call this on cells whose merge values they have just set. A null cell is ignored.
        /// </summary>
        private static void ClearCellContent(XWPFTableCell cell)
        {
            if (cell == null) return;
            while (cell.Paragraphs.Count > 0)
                cell.RemoveParagraph(0);
            cell.AddParagraph();
        }

        #endregion

        #region 单元格合并

        /// <summary>
        /// 设置单元格横向合并类型（NPOI 使用 ST_Merge）
        /// </summary>
        private static void SetCellHMerge(XWPFTableCell cell, ST_Merge mergeType)
        {
            if (cell == null) return;

            try
            {
                // Creates tcPr and hMerge only when they are absent, so other properties already
                // on the cell are kept, then overwrites just the merge value: restart opens a
                // horizontal run and continue joins the cell to the one on its left.
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null)
                    ctTc.tcPr = new CT_TcPr();
                if (ctTc.tcPr.hMerge == null)
                    ctTc.tcPr.hMerge = new CT_HMerge();
                ctTc.tcPr.hMerge.val = mergeType;
            }
            catch
            {
                // If the first attempt throws, the same steps run once more; a second exception is
                // discarded, so callers such as MergeHorizontal never see an error and go on with
                // the next cell.
                try
                {
                    var ctTc2 = cell.GetCTTc();
                    if (ctTc2.tcPr == null)
                        ctTc2.tcPr = new CT_TcPr();
                    if (ctTc2.tcPr.hMerge == null)
                        ctTc2.tcPr.hMerge = new CT_HMerge();
                    ctTc2.tcPr.hMerge.val = mergeType;
                }
                catch { /* 合并设置失败，忽略 */ }
            }
        }

        /// <summary>
        /// 设置单元格纵向合并类型（NPOI 使用 ST_Merge）
        /// </summary>
        private static void SetCellVMerge(XWPFTableCell cell, ST_Merge mergeType)
        {
            if (cell == null) return;

            try
            {
                // Follows the same pattern as SetCellHMerge but on vMerge: restart opens a
                // vertical run at this cell and continue joins it to the cell above in the same
                // column.
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null)
                    ctTc.tcPr = new CT_TcPr();
                if (ctTc.tcPr.vMerge == null)
                    ctTc.tcPr.vMerge = new CT_VMerge();
                ctTc.tcPr.vMerge.val = mergeType;
            }
            catch
            {
                try
                {
                    var ctTc2 = cell.GetCTTc();
                    if (ctTc2.tcPr == null)
                        ctTc2.tcPr = new CT_TcPr();
                    if (ctTc2.tcPr.vMerge == null)
                        ctTc2.tcPr.vMerge = new CT_VMerge();
                    ctTc2.tcPr.vMerge.val = mergeType;
                }
                catch { /* 合并设置失败，忽略 */ }
            }
        }

        #endregion

        #region 边框控制

        /// <summary>移除单元格所有边框</summary>
        private static void RemoveAllBorders(XWPFTableCell cell)
        {
            if (cell == null) return;

            try
            {
                // A fresh tcBorders replaces any existing one, so earlier side settings on the
                // cell are dropped rather than merged.
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null)
                    ctTc.tcPr = new CT_TcPr();

                // All six entries, including insideH and insideV, are set to none;
                // IsCellBorderHidden then reports the cell as hidden because it checks only the
                // four outer sides.
                var borders = new CT_TcBorders();
                borders.top = new CT_Border { val = ST_Border.none };
                borders.bottom = new CT_Border { val = ST_Border.none };
                borders.left = new CT_Border { val = ST_Border.none };
                borders.right = new CT_Border { val = ST_Border.none };
                borders.insideH = new CT_Border { val = ST_Border.none };
                borders.insideV = new CT_Border { val = ST_Border.none };
                ctTc.tcPr.tcBorders = borders;
            }
            catch { }
        }

        /// <summary>设置单元格默认边框（0.5pt 黑色单实线）</summary>
        private static void SetDefaultBorders(XWPFTableCell cell)
        {
            if (cell == null) return;

            try
            {
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null)
                    ctTc.tcPr = new CT_TcPr();

                // Border sz counts eighths of a point in WordprocessingML, so 4 gives a 0.5 pt
                // line; no color is written here, and the whole tcBorders is replaced.
                var borders = new CT_TcBorders();
                borders.top = new CT_Border { val = ST_Border.single, sz = 4 };
                borders.bottom = new CT_Border { val = ST_Border.single, sz = 4 };
                borders.left = new CT_Border { val = ST_Border.single, sz = 4 };
                borders.right = new CT_Border { val = ST_Border.single, sz = 4 };
                borders.insideH = new CT_Border { val = ST_Border.single, sz = 4 };
                borders.insideV = new CT_Border { val = ST_Border.single, sz = 4 };
                ctTc.tcPr.tcBorders = borders;
            }
            catch { }
        }

        /// <summary>仅设置四边外边框（无内边框）</summary>
        private static void SetOuterBordersOnly(XWPFTableCell cell,
            ST_Border borderStyle = ST_Border.single, ulong borderSize = 4)
        {
            if (cell == null) return;

            try
            {
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null)
                    ctTc.tcPr = new CT_TcPr();

                // The four outer sides take the given style and size while insideH and insideV are
                // forced to none; with the defaults that is single at sz 4 (0.5 pt) outside. Like
                // the other whole-set writers, this replaces tcBorders entirely.
                var borders = new CT_TcBorders();
                borders.top = new CT_Border { val = borderStyle, sz = borderSize };
                borders.bottom = new CT_Border { val = borderStyle, sz = borderSize };
                borders.left = new CT_Border { val = borderStyle, sz = borderSize };
                borders.right = new CT_Border { val = borderStyle, sz = borderSize };
                borders.insideH = new CT_Border { val = ST_Border.none };
                borders.insideV = new CT_Border { val = ST_Border.none };
                ctTc.tcPr.tcBorders = borders;
            }
            catch { }
        }

        /// <summary>设置单元格顶部边框</summary>
        private static void SetCellTopBorder(XWPFTableCell cell, ST_Border borderStyle, ulong borderSize)
        {
            if (cell == null) return;
            try
            {
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null) ctTc.tcPr = new CT_TcPr();
                // The single-side setters create tcBorders only when it is missing and then
                // replace one side, leaving the other sides as they are. MergeRect relies on this
                // to add outer edges after it has cleared all borders.
                if (ctTc.tcPr.tcBorders == null) ctTc.tcPr.tcBorders = new CT_TcBorders();
                ctTc.tcPr.tcBorders.top = new CT_Border { val = borderStyle, sz = borderSize };
            }
            catch { }
        }

        /// <summary>设置单元格底部边框</summary>
        private static void SetCellBottomBorder(XWPFTableCell cell, ST_Border borderStyle, ulong borderSize)
        {
            if (cell == null) return;
            try
            {
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null) ctTc.tcPr = new CT_TcPr();
                if (ctTc.tcPr.tcBorders == null) ctTc.tcPr.tcBorders = new CT_TcBorders();
                ctTc.tcPr.tcBorders.bottom = new CT_Border { val = borderStyle, sz = borderSize };
            }
            catch { }
        }

        /// <summary>设置单元格左侧边框</summary>
        private static void SetCellLeftBorder(XWPFTableCell cell, ST_Border borderStyle, ulong borderSize)
        {
            if (cell == null) return;
            try
            {
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null) ctTc.tcPr = new CT_TcPr();
                if (ctTc.tcPr.tcBorders == null) ctTc.tcPr.tcBorders = new CT_TcBorders();
                ctTc.tcPr.tcBorders.left = new CT_Border { val = borderStyle, sz = borderSize };
            }
            catch { }
        }

        /// <summary>设置单元格右侧边框</summary>
        private static void SetCellRightBorder(XWPFTableCell cell, ST_Border borderStyle, ulong borderSize)
        {
            if (cell == null) return;
            try
            {
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null) ctTc.tcPr = new CT_TcPr();
                if (ctTc.tcPr.tcBorders == null) ctTc.tcPr.tcBorders = new CT_TcBorders();
                ctTc.tcPr.tcBorders.right = new CT_Border { val = borderStyle, sz = borderSize };
            }
            catch { }
        }

        /// <summary>判断单元格边框是否被隐藏</summary>
        private static bool IsCellBorderHidden(XWPFTableCell cell)
        {
            if (cell == null) return false;
            try
            {
                var ctTc = cell.GetCTTc();
                // A cell with no tcPr or no tcBorders counts as not hidden, so ToggleCellBorders
                // hides such a cell on its first call.
                if (ctTc.tcPr?.tcBorders == null) return false;
                var b = ctTc.tcPr.tcBorders;
                // The cell counts as hidden only when each of the four outer sides is absent or
                // none; insideH and insideV are ignored. For example, top none with bottom single
                // gives false. An exception while reading also gives false.
                return (b.top == null || b.top.val == ST_Border.none)
                    && (b.bottom == null || b.bottom.val == ST_Border.none)
                    && (b.left == null || b.left.val == ST_Border.none)
                    && (b.right == null || b.right.val == ST_Border.none);
            }
            catch { return false; }
        }

        /// <summary>判断位置是否在合并区域边界上</summary>
        private static bool IsCellOnMergedBlockBoundary(int rowIndex, int startRow, int endRow,
                                                        int colIndex, int startCol, int endCol)
        {
            // Returns true when the row equals either edge row or the column equals either edge
            // column, bounds inclusive. For rows 1..3 and cols 2..4, (2,3) gives false, while
            // (1,3) and (2,4) give true. Columns are not range-checked, so (1,9) also gives true.
            return rowIndex == startRow || rowIndex == endRow
                || colIndex == startCol || colIndex == endCol;
        }

        #endregion

        #region 边框控制方法

        /// <summary>
        /// Returns quietly when GetRow or GetCell gives null; otherwise it sets every border entry
        /// of the cell to none.
        /// </summary>
        public static void HideCellBorders(this XWPFTable table, int rowIndex, int colIndex)
        {
            var row = table.GetRow(rowIndex);
            if (row == null) return;
            var cell = row.GetCell(colIndex);
            if (cell == null) return;
            RemoveAllBorders(cell);
        }

        /// <summary>
        /// Uses the same lookup as HideCellBorders, then writes the single sz-4 set from
        /// SetDefaultBorders, replacing whatever borders the cell had.
        /// </summary>
        public static void ShowCellBorders(this XWPFTable table, int rowIndex, int colIndex)
        {
            var row = table.GetRow(rowIndex);
            if (row == null) return;
            var cell = row.GetCell(colIndex);
            if (cell == null) return;
            SetDefaultBorders(cell);
        }

        /// <summary>
        /// Walks every cell the row reports; ShowRowBorders is the mirror of this and differs only
        /// in the helper it calls.
        /// </summary>
        public static void HideRowBorders(this XWPFTable table, int rowIndex)
        {
            var row = table.GetRow(rowIndex);
            if (row == null) return;
            foreach (XWPFTableCell cell in row.GetTableCells())
                if (cell != null) RemoveAllBorders(cell);
        }

        public static void ShowRowBorders(this XWPFTable table, int rowIndex)
        {
            var row = table.GetRow(rowIndex);
            if (row == null) return;
            foreach (XWPFTableCell cell in row.GetTableCells())
                if (cell != null) SetDefaultBorders(cell);
        }

        /// <summary>
        /// Uses the same column index in every row of the table; rows that are null or have no cell
        /// at colIndex are skipped.
        /// </summary>
        public static void HideColumnBorders(this XWPFTable table, int colIndex)
        {
            foreach (XWPFTableRow row in table.Rows)
            {
                if (row == null) continue;
                var cell = row.GetCell(colIndex);
                if (cell != null) RemoveAllBorders(cell);
            }
        }

        public static void ShowColumnBorders(this XWPFTable table, int colIndex)
        {
            foreach (XWPFTableRow row in table.Rows)
            {
                if (row == null) continue;
                var cell = row.GetCell(colIndex);
                if (cell != null) SetDefaultBorders(cell);
            }
        }

        /// <summary>
        /// Bounds are inclusive on both axes, so rows 0..1 with cols 2..3 touch four cells. If a
        /// start exceeds its end the loops do nothing, and missing rows or cells are skipped.
        /// </summary>
        public static void HideRegionBorders(this XWPFTable table,
            int startRow, int endRow, int startCol, int endCol)
        {
            for (int r = startRow; r <= endRow; r++)
            {
                var row = table.GetRow(r);
                if (row == null) continue;
                for (int c = startCol; c <= endCol; c++)
                {
                    var cell = row.GetCell(c);
                    if (cell != null) RemoveAllBorders(cell);
                }
            }
        }

        /// <summary>
        /// Uses the same traversal as HideRegionBorders but writes the default single sz-4 set to
        /// every cell, so the edges between cells inside the region become visible as well.
        /// </summary>
        public static void ShowRegionBorders(this XWPFTable table,
            int startRow, int endRow, int startCol, int endCol)
        {
            for (int r = startRow; r <= endRow; r++)
            {
                var row = table.GetRow(r);
                if (row == null) continue;
                for (int c = startCol; c <= endCol; c++)
                {
                    var cell = row.GetCell(c);
                    if (cell != null) SetDefaultBorders(cell);
                }
            }
        }

        /// <summary>
        /// Returns the new state: true when the cell was hidden and now has default borders. It
        /// returns false both when the cell has just been hidden and when it could not be found, so
        /// false alone does not tell those cases apart.
        /// </summary>
        public static bool ToggleCellBorders(this XWPFTable table, int rowIndex, int colIndex)
        {
            var row = table.GetRow(rowIndex);
            if (row == null) return false;
            var cell = row.GetCell(colIndex);
            if (cell == null) return false;

            if (IsCellBorderHidden(cell))
            {
                SetDefaultBorders(cell);
                return true;
            }
            RemoveAllBorders(cell);
            return false;
        }

        /// <summary>
        /// Picks ShowRegionBorders or HideRegionBorders, with the same inclusive bounds and
        /// skipping rules.
        /// </summary>
        public static void SetRegionBordersVisible(this XWPFTable table,
            int startRow, int endRow, int startCol, int endCol, bool show)
        {
            if (show)
                ShowRegionBorders(table, startRow, endRow, startCol, endCol);
            else
                HideRegionBorders(table, startRow, endRow, startCol, endCol);
        }

        #endregion

        #region 单元格合并方法

        public static void MergeHorizontal(this XWPFTable table, int rowIndex,
            int startCol, int endCol)
        {
            // Requires startCol < endCol, so equal or reversed bounds do nothing. The first cell
            // gets restart and keeps its text and borders. Each later cell up to endCol gets
            // continue and loses its content and all its borders. For example, startCol 1 with
            // endCol 3 marks cell 1 restart and cells 2 and 3 continue.
            if (startCol >= endCol) return;

            var row = table.GetRow(rowIndex);
            if (row == null) return;

            var startCell = row.GetCell(startCol);
            // A missing start cell stops the method before any cell is marked, so no continue
            // cells are written without a restart cell in front of them.
            if (startCell == null) return;

            SetCellHMerge(startCell, ST_Merge.restart);

            for (int c = startCol + 1; c <= endCol; c++)
            {
                var cell = row.GetCell(c);
                if (cell != null)
                {
                    SetCellHMerge(cell, ST_Merge.@continue);
                    ClearCellContent(cell);
                    RemoveAllBorders(cell);
                }
            }
        }

        public static void MergeVertical(this XWPFTable table, int startRow, int endRow,
            int colIndex)
        {
            // Works like MergeHorizontal turned vertical: it needs startRow < endRow, puts restart
            // on the top cell, and gives each lower cell in colIndex continue, cleared content and
            // no borders. A missing row is skipped but does not end the run.
            if (startRow >= endRow) return;

            var startRowObj = table.GetRow(startRow);
            if (startRowObj == null) return;

            var startCell = startRowObj.GetCell(colIndex);
            if (startCell == null) return;

            SetCellVMerge(startCell, ST_Merge.restart);

            for (int r = startRow + 1; r <= endRow; r++)
            {
                var row = table.GetRow(r);
                if (row == null) continue;
                var cell = row.GetCell(colIndex);
                if (cell != null)
                {
                    SetCellVMerge(cell, ST_Merge.@continue);
                    ClearCellContent(cell);
                    RemoveAllBorders(cell);
                }
            }
        }

        public static void MergeRect(this XWPFTable table,
            int startRow, int endRow, int startCol, int endCol)
        {
            // Unlike the single-axis merges, this accepts a single row or column (start equal to
            // end) and rejects only reversed ranges. The five passes below must run in this order:
            // merge flags, removing every border, adding the outer edge, then clearing content.
            if (startRow > endRow || startCol > endCol) return;

            // 1. 每行横向合并
            for (int r = startRow; r <= endRow; r++)
            {
                var row = table.GetRow(r);
                if (row == null) continue;

                var cell = row.GetCell(startCol);
                if (cell == null) continue;

                // On the top row the continue cells are marked and cleared before the first cell
                // gets restart. A row whose startCol cell is missing is skipped entirely,
                // including its other cells.
                if (r == startRow)
                {
                    for (int c = startCol + 1; c <= endCol; c++)
                    {
                        var endCell = row.GetCell(c);
                        if (endCell != null)
                        {
                            SetCellHMerge(endCell, ST_Merge.@continue);
                            ClearCellContent(endCell);
                        }
                    }
                    SetCellHMerge(cell, ST_Merge.restart);
                }
                else
                {
                    // Lower rows get the same horizontal pattern, restart at startCol and continue
                    // with cleared content for the rest, so every row of the block carries its own
                    // horizontal run.
                    for (int c = startCol; c <= endCol; c++)
                    {
                        var mc = row.GetCell(c);
                        if (mc != null)
                        {
                            if (c == startCol)
                                SetCellHMerge(mc, ST_Merge.restart);
                            else
                            {
                                SetCellHMerge(mc, ST_Merge.@continue);
                                ClearCellContent(mc);
                            }
                        }
                    }
                }
            }

            // 2. 各列纵向合并
            for (int c = startCol; c <= endCol; c++)
            {
                // Each column of the block gets a vertical run that starts on the top row. For
                // rows 0..1 and cols 0..1, (0,0) ends up with hMerge restart and vMerge restart,
                // (0,1) with continue and restart, (1,0) with restart and continue, and (1,1) with
                // continue and continue. A column whose top cell is missing gets no vertical
                // flags.
                var cell = table.GetRow(startRow)?.GetCell(c);
                if (cell != null)
                {
                    SetCellVMerge(cell, ST_Merge.restart);

                    for (int nr = startRow + 1; nr <= endRow; nr++)
                    {
                        var nextRow = table.GetRow(nr);
                        var nextCell = nextRow?.GetCell(c);
                        if (nextCell != null)
                            SetCellVMerge(nextCell, ST_Merge.@continue);
                    }
                }
            }

            // 3. 清除合并区域边框
            for (int r = startRow; r <= endRow; r++)
            {
                // Every cell in the block, the first included, is set to none on all sides so the
                // edge pass below starts clean. Running this pass after the edge pass would erase
                // the outer edges.
                var row = table.GetRow(r);
                if (row == null) continue;
                for (int c = startCol; c <= endCol; c++)
                {
                    var cell = row.GetCell(c);
                    if (cell != null) RemoveAllBorders(cell);
                }
            }

            // 4. 设置外边框
            var topRow = table.GetRow(startRow);
            if (topRow != null)
                for (int c = startCol; c <= endCol; c++)
                {
                    var cell = topRow.GetCell(c);
                    if (cell != null) SetCellTopBorder(cell, ST_Border.single, 4);
                }

            var bottomRow = table.GetRow(endRow);
            if (bottomRow != null)
                for (int c = startCol; c <= endCol; c++)
                {
                    var cell = bottomRow.GetCell(c);
                    if (cell != null) SetCellBottomBorder(cell, ST_Border.single, 4);
                }

            for (int r = startRow; r <= endRow; r++)
            {
                var row = table.GetRow(r);
                if (row == null) continue;
                var lc = row.GetCell(startCol);
                if (lc != null) SetCellLeftBorder(lc, ST_Border.single, 4);
            }

            for (int r = startRow; r <= endRow; r++)
            {
                var row = table.GetRow(r);
                if (row == null) continue;
                var rc = row.GetCell(endCol);
                if (rc != null) SetCellRightBorder(rc, ST_Border.single, 4);
            }

            // 5. 清空非首格内容
            for (int r = startRow; r <= endRow; r++)
            {
                // Clears every cell except the top-left one, leaving its text as the only content
                // in the block. Top-row cells were already cleared in the first pass; this also
                // covers the startCol cells of lower rows, which that pass did not clear.
                var row = table.GetRow(r);
                if (row == null) continue;
                for (int c = startCol; c <= endCol; c++)
                {
                    if (r == startRow && c == startCol) continue;
                    var cell = row.GetCell(c);
                    if (cell != null) ClearCellContent(cell);
                }
            }
        }

        #endregion

        #region 字体大小控制

        /// <summary>
        /// 设置行的对齐方式（水平对齐）
        /// <para>遍历行中所有单元格，设置首个段落的水平对齐方式</para>
        /// </summary>
        /// <param name="table">表格对象</param>
        /// <param name="rowIndex">行索引（从 0 开始）</param>
        /// <param name="alignment">对齐方式：LEFT（左对齐）、CENTER（居中对齐）、RIGHT（右对齐）等</param>
        public static void SetRowAlignment(this XWPFTable table, int rowIndex,
            ParagraphAlignment alignment)
        {
            var row = table.GetRow(rowIndex);
            if (row == null) return;

            foreach (XWPFTableCell cell in row.GetTableCells())
            {
                if (cell == null) continue;
                // Only the first paragraph of each cell is aligned, and later paragraphs keep
                // their own alignment. A cell with no paragraphs gets a new empty one so the
                // alignment is stored.
                var para = cell.Paragraphs.Count > 0
                    ? cell.Paragraphs[0]
                    : cell.AddParagraph();
                para.Alignment = alignment;
            }
        }

        /// <summary>
        /// 设置表格的列宽（单位：Twips）
        /// <para>1英寸 = 1440 Twips，1cm ≈ 567 Twips</para>
        /// </summary>
        /// <param name="table">表格对象</param>
        /// <param name="colWidths">各列宽度数组（Twips 为单位），数组长度应与列数一致</param>
        public static void SetColumnWidths(this XWPFTable table, int[] colWidths)
        {
            // Does nothing for a null or empty array. Unlike SetColumnWidthDxa, this leaves each
            // cell's own tcW untouched.
            if (colWidths == null || colWidths.Length == 0) return;

            try
            {
                var ctTbl = table.GetCTTbl();
                if (ctTbl == null) return;

                // 设置表格宽度为页面宽度的 100%
                if (ctTbl.tblPr == null)
                    ctTbl.AddNewTblPr();
                if (ctTbl.tblPr.tblW == null)
                    ctTbl.tblPr.AddNewTblW();
                // With the pct width type the value counts fiftieths of a percent, so "5000" sets
                // the table width to 100 %.
                ctTbl.tblPr.tblW.type = ST_TblWidth.pct;
                ctTbl.tblPr.tblW.w = "5000";

                // 设置列定义
                var grid = ctTbl.AddNewTblGrid();
                if (grid != null)
                {
                    foreach (int w in colWidths)
                    {
                        grid.AddNewGridCol().w = (ulong)w;
                    }
                }
            }
            catch { /* 忽略设置失败 */ }
        }

        /// <summary>
        /// 设置整个表格中所有单元格的文本字体大小（磅）
        /// </summary>
        /// <param name="table">表格对象</param>
        /// <param name="fontSize">字体大小（磅）</param>
        public static void SetTableFontSize(this XWPFTable table, int fontSize)
        {
            if (table == null) return;

            foreach (XWPFTableRow row in table.Rows)
            {
                if (row == null) continue;
                foreach (XWPFTableCell cell in row.GetTableCells())
                {
                    if (cell == null) continue;

                    // Empty cells get a paragraph and empty paragraphs get a run before sizes are
                    // set, so every cell ends up with at least one run carrying the size. Existing
                    // runs with other sizes are overwritten.
                    if (cell.Paragraphs.Count == 0)
                        cell.AddParagraph();

                    foreach (XWPFParagraph para in cell.Paragraphs)
                    {
                        if (para == null) continue;
                        if (para.Runs.Count == 0)
                            para.CreateRun();

                        foreach (XWPFRun run in para.Runs)
                        {
                            if (run == null) continue;
                            run.FontSize = fontSize;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置单个单元格文本的字体大小（磅）
        /// </summary>
        /// <param name="cell">单元格</param>
        /// <param name="fontSize">字体大小（磅）</param>
        public static void SetCellFontSize(this XWPFTableCell cell, int fontSize)
        {
            if (cell == null) return;

            // Follows the same steps as SetTableFontSize for one cell: it creates a paragraph and
            // a run where they are missing, then sets the size on every run.
            if (cell.Paragraphs.Count == 0)
                cell.AddParagraph();

            foreach (XWPFParagraph para in cell.Paragraphs)
            {
                if (para.Runs.Count == 0)
                    para.CreateRun();
                foreach (XWPFRun run in para.Runs)
                    run.FontSize = fontSize;
            }
        }

        #endregion

        #region 单元格多行文本

        /// <summary>
        /// 在单元格中设置多行文本（为每一行创建独立的段落，避免在单段中使用换行符导致文本堆叠）
        /// <para>默认居中对齐、9 磅字号</para>
        /// </summary>
        /// <param name="cell">单元格</param>
        /// <param name="text">多行文本（以换行符分隔）</param>
        /// <param name="fontSize">字体大小（磅），默认 9 磅</param>
        /// <param name="alignment">段落对齐方式，默认居中</param>
        public static void SetMultiLineText(this XWPFTableCell cell, string text,
            int fontSize = 9, ParagraphAlignment alignment = ParagraphAlignment.CENTER)
        {
            // Null or empty text leaves the cell untouched, keeping its old content. Otherwise
            // every existing paragraph is removed and each line becomes its own paragraph with one
            // run carrying the alignment and size.
            if (cell == null || string.IsNullOrEmpty(text)) return;

            // 清空单元格现有段落
            while (cell.Paragraphs.Count > 0)
                cell.RemoveParagraph(0);

            // Splits on '\n' only. "A\nB" gives two paragraphs and "A\n" gives "A" followed by an
            // empty paragraph. Text with "\r\n" leaves '\r' at the end of every line but the last.
            var lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                XWPFParagraph para = cell.AddParagraph();
                para.Alignment = alignment;
                XWPFRun run = para.CreateRun();
                run.SetText(lines[i]);
                run.FontSize = fontSize;
            }
        }

        /// <summary>
        /// 在单元格中设置多行文本（字符串数组方式）
        /// <para>每行独立段落</para>
        /// </summary>
        /// <param name="cell">单元格</param>
        /// <param name="lines">每行文本数组</param>
        /// <param name="fontSize">字体大小（磅），默认 9 磅</param>
        /// <param name="alignment">段落对齐方式，默认居中</param>
        public static void SetMultiLineText(this XWPFTableCell cell,
            string[] lines, int fontSize = 9,
            ParagraphAlignment alignment = ParagraphAlignment.CENTER)
        {
            // An empty array leaves the cell untouched, as empty text does. A null element is
            // written as an empty line, so {"A", null} gives "A" and a blank paragraph.
            if (cell == null || lines == null || lines.Length == 0) return;

            // 清空单元格现有段落
            while (cell.Paragraphs.Count > 0)
                cell.RemoveParagraph(0);

            for (int i = 0; i < lines.Length; i++)
            {
                XWPFParagraph para = cell.AddParagraph();
                para.Alignment = alignment;
                XWPFRun run = para.CreateRun();
                run.SetText(lines[i] ?? "");
                run.FontSize = fontSize;
            }
        }

        #endregion

        #region 列宽计算与控制

        /// <summary>
        /// 根据字符数计算指定列的列宽（单位：Twips）
        /// <para>推荐 10 字符为一标准列单位（约 1200 Twips）</para>
        /// </summary>
        /// <param name="charCount">该列需要放置的最大字符数</param>
        /// <param name="charWidth">每字符宽度（Twips）</param>
        /// <returns>列宽（Twips）</returns>
        public static int CalcColumnWidth(int charCount, int charWidth)
        {
            // 每个字符占用固定宽度，保证列宽一致
            return charCount * charWidth;
        }

        /// <summary>每字符固定宽度（Twips）——每 10 字符建议占 1200 Twips</summary>
        public const int CHAR_WIDTH_TWIPS = 120;

        /// <summary>
        /// 计算表格各列宽度数组
        /// <para>根据每列的字符数，返回每列的列宽 Twips 数组</para>
        /// </summary>
        /// <param name="charCounts">各列最大字符数数组（长度应等于列数）</param>
        /// <param name="charWidth">每字符宽度（Twips）</param>
        /// <returns>各列宽度（Twips）数组</returns>
        public static int[] CalcColumnWidths(int[] charCounts, int charWidth)
        {
            // A null array yields an empty array. Otherwise each entry goes through
            // CalcColumnWidth, so {5, 10} at 120 twips per character gives {600, 1200}, the second
            // about 2.12 cm.
            if (charCounts == null) return new int[0];

            int[] widths = new int[charCounts.Length];
            for (int i = 0; i < charCounts.Length; i++)
                widths[i] = CalcColumnWidth(charCounts[i], charWidth);
            return widths;
        }

        /// <summary>
        /// 计算文本的显示长度（中文字符算 2 个字符宽度，英文算 1 个字符宽度）
        /// <para>用于精确计算列宽</para>
        /// </summary>
        public static int GetDisplayLength(string text)
        {
            // Null or empty text gives 0. Each char above 127 counts 2 and every other char counts
            // 1, so "ab中" gives 4. Counting is per UTF-16 char, so a character stored as a
            // surrogate pair counts 4.
            if (string.IsNullOrEmpty(text)) return 0;

            int length = 0;
            foreach (char c in text)
            {
                // 非 ASCII 字符按 2 个宽度计算
                length += c > 127 ? 2 : 1;
            }
            return length;
        }

        /// <summary>
        /// 从多行文本的数组中计算每列的最大字符显示长度
        /// </summary>
        /// <param name="rowTexts">行文本数组集合</param>
        /// <returns>每列最大字符数</returns>
        public static int[] CalcCharCountsFromTexts(string[][] rowTexts)
        {
            if (rowTexts == null || rowTexts.Length == 0) return new int[0];

            // The column count comes from the first row. Extra cells in longer rows are ignored,
            // and shorter rows leave later columns at their current maximum. For example, rows
            // {"ab","中文"} and {"abc","x"} give {3, 4}.
            int colCount = rowTexts[0].Length;
            int[] maxCounts = new int[colCount];

            foreach (string[] row in rowTexts)
            {
                for (int c = 0; c < row.Length && c < colCount; c++)
                {
                    int d = GetDisplayLength(row[c]);
                    if (d > maxCounts[c]) maxCounts[c] = d;
                }
            }

            return maxCounts;
        }

        /// <summary>
        /// 设置表格所有单元格的固定列宽（根据字符数计算）
        /// <para>传入每列的最大字符数，自动计算并设置列宽</para>
        /// </summary>
        /// <param name="table">表格对象</param>
        /// <param name="charCounts">各列最大字符数（定义表格列数）</param>
        /// <param name="charWidth">每字符宽度（Twips）</param>
        public static void SetFixedColumnWidthsByChars(this XWPFTable table,
            int[] charCounts, int charWidth = CHAR_WIDTH_TWIPS)
        {
            if (table == null || charCounts == null || charCounts.Length == 0) return;

            try
            {
                // 关键：禁用自动调整
                table.DisableTableAutoFit();

                // 设置每列宽度
                for (int i = 0; i < charCounts.Length; i++)
                {
                    // Each width is charCounts[i] times charWidth, so {4, 10} at the default 120
                    // gives 480 and 1200 twips. Auto-fit is switched off first, and the whole loop
                    // shares one try, so an exception on any column silently skips the columns
                    // after it.
                    int width = CalcColumnWidth(charCounts[i], charWidth);
                    table.SetColumnWidthDxa(i, width);
                }
            }
            catch { }
        }

        /// <summary>
        /// 禁用表格自动调整（确保手动设置的列宽不会被 Word 自动改变）
        /// </summary>
        public static void DisableTableAutoFit(this XWPFTable table)
        {
            if (table == null) return;
            try
            {
                var ctTbl = table.GetCTTbl();

                if (ctTbl.tblPr == null)
                    ctTbl.AddNewTblPr();

                if (ctTbl.tblPr.tblLayout == null)
                    ctTbl.tblPr.AddNewTblLayout();
                // Sets fixed layout and a dxa table width type; only the type is written here, and
                // any existing width value stays as it was.
                ctTbl.tblPr.tblLayout.type = ST_TblLayoutType.@fixed;

                if (ctTbl.tblPr.tblW == null)
                    ctTbl.tblPr.AddNewTblW();
                ctTbl.tblPr.tblW.type = NPOI.OpenXmlFormats.Wordprocessing.ST_TblWidth.dxa;
            }
            catch { }
        }

        /// <summary>
        /// 设置指定列的固定列宽（Twips 单位）
        /// </summary>
        public static void SetColumnWidthDxa(this XWPFTable table, int colIndex, int widthTwips)
        {
            if (table == null) return;

            try
            {
                var ctTbl = table.GetCTTbl();
                if (ctTbl == null) return;

                if (ctTbl.tblGrid == null)
                    ctTbl.AddNewTblGrid();

                // Pads the grid with new gridCol entries until colIndex exists, so setting column
                // 3 on a two-column grid first adds columns 2 and 3. Only colIndex receives the
                // width.
                while (ctTbl.tblGrid.gridCol.Count <= colIndex)
                    ctTbl.tblGrid.AddNewGridCol();
                ctTbl.tblGrid.gridCol[colIndex].w = (ulong)widthTwips;

                foreach (XWPFTableRow row in table.Rows)
                {
                    // The same width is also written as a dxa tcW string to each row's cell at
                    // colIndex, so 1200 becomes "1200". Rows with fewer cells are skipped.
                    if (row == null || colIndex >= row.GetTableCells().Count) continue;
                    var cell = row.GetCell(colIndex);
                    if (cell == null) continue;

                    var ctTc = cell.GetCTTc();
                    if (ctTc.tcPr == null)
                        ctTc.tcPr = new CT_TcPr();
                    if (ctTc.tcPr.tcW == null)
                        ctTc.tcPr.AddNewTcW();
                    ctTc.tcPr.tcW.type = ST_TblWidth.dxa;
                    ctTc.tcPr.tcW.w = widthTwips.ToString();
                }
            }
            catch { }
        }

        #endregion

        #region 行高控制（磅级精细控制）

        public static void SetRowHeight(this XWPFTable table, int rowIndex, int heightTwips,
            ST_HeightRule rule = ST_HeightRule.atLeast)
        {
            if (table == null) return;
            var row = table.GetRow(rowIndex);
            if (row == null) return;

            try
            {
                var ctRow = row.GetCTRow();
                if (ctRow == null) return;

                if (ctRow.trPr == null)
                    ctRow.AddNewTrPr();

                // Existing trHeight entries are removed from the last index down, which keeps the
                // remaining indices valid during removal and leaves exactly one height after the
                // add below.
                var trHeightList = ctRow.trPr.GetTrHeightList();
                if (trHeightList != null)
                    for (int i = trHeightList.Count - 1; i >= 0; i--)
                        ctRow.trPr.RemoveTrHeight(i);

                var height = ctRow.trPr.AddNewTrHeight();
                // heightTwips is cast to ulong, so it must be non-negative. With the default
                // atLeast rule the row may grow past this height, while exact fixes it.
                height.val = (ulong)heightTwips;
                height.hRule = rule;
            }
            catch (Exception) { }
        }

        public static void SetAllRowsHeight(this XWPFTable table, int heightTwips,
            ST_HeightRule rule = ST_HeightRule.atLeast)
        {
            if (table == null) return;
            // Each index goes through SetRowHeight, which fetches the row again, so every row gets
            // the same height and rule.
            for (int r = 0; r < table.Rows.Count; r++)
                SetRowHeight(table, r, heightTwips, rule);
        }

        public static void SetRowHeightCm(this XWPFTable table, int rowIndex, double heightCm,
            ST_HeightRule rule = ST_HeightRule.atLeast)
        {
            // Converts at 1440 twips per inch and 2.54 cm per inch, rounding to the nearest twip:
            // 0.8 cm gives 453.54, which is stored as 454.
            int twips = (int)Math.Round(heightCm * 1440.0 / 2.54);
            SetRowHeight(table, rowIndex, twips, rule);
        }

        #endregion

        #region 单元格垂直对齐

        public static void SetVerticalAlignment(this XWPFTableCell cell, ST_VerticalJc align)
        {
            if (cell == null) return;
            try
            {
                var ctTc = cell.GetCTTc();
                if (ctTc.tcPr == null)
                    ctTc.tcPr = new CT_TcPr();
                // vAlign is created only when absent and then overwritten, so other cell
                // properties are kept.
                if (ctTc.tcPr.vAlign == null)
                    ctTc.tcPr.AddNewVAlign();
                ctTc.tcPr.vAlign.val = align;
            }
            catch (Exception) { }
        }

        public static void SetRowVerticalCenter(this XWPFTable table, int rowIndex)
        {
            var row = table.GetRow(rowIndex);
            if (row == null) return;
            // Passes every cell of the row to SetVerticalAlignment, which returns on a null cell.
            foreach (XWPFTableCell cell in row.GetTableCells())
                SetVerticalAlignment(cell, ST_VerticalJc.center);
        }

        public static void SetTableVerticalCenter(this XWPFTable table)
        {
            if (table == null) return;
            foreach (XWPFTableRow row in table.Rows)
            {
                if (row == null) continue;
                foreach (XWPFTableCell cell in row.GetTableCells())
                    SetVerticalAlignment(cell, ST_VerticalJc.center);
            }
        }

        #endregion

        #region 页边距控制（Twip 精确控制）

        public static void SetPageMargins(this XWPFDocument doc, int top, int bottom,
            int left, int right, int header = 851, int footer = 992, int gutter = 0)
        {
            if (doc == null) return;
            try
            {
                var ctBody = doc.Document.body;
                // Reuses the body's existing sectPr and pgMar when present and creates them only
                // if missing, so the page size and other section settings stay as they were.
                CT_SectPr ctSectPr = ctBody.sectPr;
                if (ctSectPr == null)
                    ctSectPr = ctBody.AddNewSectPr();

                if (ctSectPr.pgMar == null)
                    ctSectPr.AddPageMar();

                // Each value is cast to ulong, so callers must pass non-negative twips. The header
                // default 851 is about 1.50 cm and the footer default 992 is about 1.75 cm.
                ctSectPr.pgMar.top = (ulong)top;
                ctSectPr.pgMar.bottom = (ulong)bottom;
                ctSectPr.pgMar.left = (ulong)left;
                ctSectPr.pgMar.right = (ulong)right;
                ctSectPr.pgMar.header = (ulong)header;
                ctSectPr.pgMar.footer = (ulong)footer;
                ctSectPr.pgMar.gutter = (ulong)gutter;
            }
            catch (Exception) { }
        }

        public static void SetPageMarginsCm(this XWPFDocument doc,
            double topCm, double bottomCm, double leftCm, double rightCm,
            double headerCm = 1.5, double footerCm = 1.75, double gutterCm = 0.0)
        {
            // Each value goes through CmToTwips, so with the defaults the header of 1.5 cm becomes
            // 850 and the footer of 1.75 cm becomes 992. A null document is handled by
            // SetPageMargins, which returns at once.
            int top = CmToTwips(topCm);
            int bottom = CmToTwips(bottomCm);
            int left = CmToTwips(leftCm);
            int right = CmToTwips(rightCm);
            int header = CmToTwips(headerCm);
            int footer = CmToTwips(footerCm);
            int gutter = CmToTwips(gutterCm);
            doc.SetPageMargins(top, bottom, left, right, header, footer, gutter);
        }

        /// <summary>
        /// Rounds to the nearest twip: 2.54 cm gives exactly 1440 and 1 cm gives 567.
        /// </summary>
        public static int CmToTwips(double cm) => (int)Math.Round(cm * 1440.0 / 2.54);

        public static void SetA4LandscapeWithMargins(this XWPFDocument doc)
        {
            if (doc == null) return;
            var ctBody = doc.Document.body;
            // Calls AddNewSectPr without checking for an existing sectPr, unlike SetPageMargins,
            // then puts a new page size and margins on the returned element.
            CT_SectPr ctSectPr = ctBody.AddNewSectPr();

            var pageSz = new CT_PageSz();
            pageSz.orient = ST_PageOrientation.landscape;
            // 16838 by 11906 twips is about 29.70 cm by 21.00 cm, the A4 sides with the long one
            // across, matching the landscape orientation.
            pageSz.w = 16838;
            pageSz.h = 11906;
            ctSectPr.pgSz = pageSz;

            ctSectPr.AddPageMar();
            // 851 twips is about 1.50 cm and 992 about 1.75 cm. Top and bottom therefore get 1.5
            // cm and left and right 1.75 cm, and the header and footer distances equal
            // SetPageMargins' defaults.
            ctSectPr.pgMar.top = 851;
            ctSectPr.pgMar.bottom = 851;
            ctSectPr.pgMar.left = 992;
            ctSectPr.pgMar.right = 992;
            ctSectPr.pgMar.header = 851;
            ctSectPr.pgMar.footer = 992;
            ctSectPr.pgMar.gutter = 0;
        }

        #endregion
    }
}
