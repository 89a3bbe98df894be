/*
 * Builds two exports from the same selection of rebound test records: an Excel batch evaluation
 * sheet and a Word report with a summary table followed by one original-record page per component.
 * Both methods take selIdxList as positions into _allRecords and read each record's para block and
 * its strength fields (qianDu_avg, qianDu_delta, qianDu_min, qianDu_value). Both turn the
 * overMaxMin code into "<" or ">" prefixes and "---" dashes. The project data from
 * GlobalProjectData.CurrentProject and, for Word, the staff in GlobalPersonData.CurrentAssign must
 * be set before either export runs. The Word export calls CreateAldaRoSummaryPage first, then one
 * record page per selected record, so the summary is page 1.
 */
using System.Collections.Generic;

namespace ReboundAnalyzer
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        // ==========================================
        // 批量评定单 Excel 导出
        // ==========================================
        private void ExportExcelReport_SelteTraBatch(List<int> selIdxList, string savePath)
        {
            // XSSFWorkbook writes the .xlsx format. Every style, font and data format below is
            // created from this workbook and used only in it. The workbook is written to disk at
            // the very end, after all rows, merges and column widths are in place.
            NPOI.SS.UserModel.IWorkbook workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
            // Every row, merge and width below goes into this single sheet.
            NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet("批量评定");

            // 单据标题样式：加粗，字号16
            NPOI.SS.UserModel.ICellStyle titleStyle = workbook.CreateCellStyle();
            // Each style is built once and shared by many cells. Changing a property on a shared
            // style changes every cell that uses it, so a cell that needs a different look needs a
            // style of its own.
            titleStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            titleStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            // A font is a separate workbook object that reaches the style through SetFont. This
            // one gives the title bold 16-point text.
            NPOI.SS.UserModel.IFont titleFont = workbook.CreateFont();
            titleFont.IsBold = true;
            titleFont.FontHeightInPoints = 16;
            titleStyle.SetFont(titleFont);

            // 创建通用的单元格内部文本样式（检测公司标题使用常规 10磅）
            NPOI.SS.UserModel.ICellStyle textStyle = workbook.CreateCellStyle();
            // textStyle has no borders, so the company line above the form stands outside the
            // bordered grid.
            textStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            textStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            NPOI.SS.UserModel.IFont textFont = workbook.CreateFont();
            textFont.IsBold = false;
            textFont.FontHeightInPoints = 10;
            textStyle.SetFont(textFont);

            // 创建带边框且加粗的表头样式（粗体 12 磅）
            NPOI.SS.UserModel.ICellStyle bBorderTitleStyle = workbook.CreateCellStyle();
            bBorderTitleStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            bBorderTitleStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            bBorderTitleStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderTitleStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderTitleStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderTitleStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            NPOI.SS.UserModel.IFont bBorderTitleFont = workbook.CreateFont();
            bBorderTitleFont.IsBold = true;
            bBorderTitleFont.FontHeightInPoints = 12;
            bBorderTitleStyle.SetFont(bBorderTitleFont);

            // 创建带边框的普通表头样式
            NPOI.SS.UserModel.ICellStyle bBorderNormalStyle = workbook.CreateCellStyle();
            // bBorderNormalStyle sets no font, so it keeps the workbook's default font. It styles
            // almost every bordered cell: field labels, values, both header rows and the text
            // columns of the data rows.
            bBorderNormalStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            bBorderNormalStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            bBorderNormalStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderNormalStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderNormalStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderNormalStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;

            // 创建带边框的左对齐样式
            NPOI.SS.UserModel.ICellStyle bBorderLeftStyle = workbook.CreateCellStyle();
            bBorderLeftStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            bBorderLeftStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            bBorderLeftStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderLeftStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderLeftStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderLeftStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;

            // 创建带边框且保留小数点后1位的数字格式样式
            NPOI.SS.UserModel.ICellStyle bBorderNumStyle = workbook.CreateCellStyle();
            // bBorderNumStyle styles data columns 8, 10, 12 and 13.
            bBorderNumStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            bBorderNumStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            bBorderNumStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderNumStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderNumStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            bBorderNumStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            // GetFormat returns the index of the "0.0" format string. The format only changes how
            // a numeric value is shown: a stored 1.25 appears as 1.3, but the cell keeps its full
            // value.
            bBorderNumStyle.DataFormat = workbook.CreateDataFormat().GetFormat("0.0");

            // rowIdx always holds the next row to create. The eight header rows take rows 0 to 7,
            // so the first data row is row 8.
            int rowIdx = 0;

            // 第 0 行：检测公司全称
            NPOI.SS.UserModel.IRow row0 = sheet.CreateRow(rowIdx++);
            // Row heights are in points and are set per row. Rows 2 to 7 use 22 and data rows use
            // 20.
            row0.HeightInPoints = 30;
            NPOI.SS.UserModel.ICell cell0_0 = row0.CreateCell(0);
            // The company line uses the plain 10-point text style, with no border.
            cell0_0.SetCellValue("样例质检站");
            cell0_0.CellStyle = textStyle;
            // Merge ranges are (firstRow, lastRow, firstCol, lastCol). The header rows use literal
            // row numbers that match rowIdx, so inserting a header row means shifting every
            // literal below it. Columns 0 to 16 are the full width shared by every row.
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, 16));

            // 第 1 行：单据大标题
            NPOI.SS.UserModel.IRow row1 = sheet.CreateRow(rowIdx++);
            row1.HeightInPoints = 35;
            NPOI.SS.UserModel.ICell cell1_0 = row1.CreateCell(0);
            cell1_0.SetCellValue("回弹法检测混凝土抗压强度批量评定单");
            // The title cell is the only one that uses the bold 16-point style.
            cell1_0.CellStyle = titleStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1, 1, 0, 16));

            // 第 2 行：记录编号（长方形格子）及总页码
            NPOI.SS.UserModel.IRow row2 = sheet.CreateRow(rowIdx++);
            // Row 2 splits into three bordered spans: the label in columns 0–1, the value in 2–13,
            // and the page note in 14–16.
            row2.HeightInPoints = 22;
            NPOI.SS.UserModel.ICell cell2_0 = row2.CreateCell(0);
            cell2_0.SetCellValue("记录编号：");
            // Only the first cell of each span is created and styled. The merged region shows that
            // cell's value.
            cell2_0.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2, 2, 0, 1));
            NPOI.SS.UserModel.ICell cell2_2 = row2.CreateCell(2);
            // A string argument stores text, so this cell holds text rather than a number, unlike
            // the count in row 5.
            cell2_2.SetCellValue("12");
            cell2_2.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2, 2, 2, 13));
            NPOI.SS.UserModel.ICell cell2_14 = row2.CreateCell(14);
            // The page note is fixed text. It does not change with the number of data rows.
            cell2_14.SetCellValue("第1页共1页");
            cell2_14.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2, 2, 14, 16));

            // 第 3 行：工程名称及抽样原则（长方形格子）
            NPOI.SS.UserModel.IRow row3 = sheet.CreateRow(rowIdx++);
            row3.HeightInPoints = 22;
            NPOI.SS.UserModel.ICell cell3_0 = row3.CreateCell(0);
            cell3_0.SetCellValue("工程名称");
            cell3_0.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3, 3, 0, 1));
            NPOI.SS.UserModel.ICell cell3_2 = row3.CreateCell(2);
            // The project name is read from GlobalProjectData.CurrentProject at export time, so
            // CurrentProject must be set before this method runs.
            cell3_2.SetCellValue(GlobalProjectData.CurrentProject.ProjectName);
            cell3_2.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3, 3, 2, 10));
            NPOI.SS.UserModel.ICell cell3_11 = row3.CreateCell(11);
            cell3_11.SetCellValue("抽样原则");
            cell3_11.CellStyle = bBorderNormalStyle;
            // Rows 3, 4 and 5 share one layout: label 0–1, value 2–10, second label 11–13, second
            // value 14–16.
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3, 3, 11, 13));
            NPOI.SS.UserModel.ICell cell3_14 = row3.CreateCell(14);
            cell3_14.SetCellValue("随机抽样");
            cell3_14.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3, 3, 14, 16));

            // 第 4 行：层号及构件种类（长方形格子）
            NPOI.SS.UserModel.IRow row4 = sheet.CreateRow(rowIdx++);
            row4.HeightInPoints = 22;
            NPOI.SS.UserModel.ICell cell4_0 = row4.CreateCell(0);
            cell4_0.SetCellValue("代表部位");
            cell4_0.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(4, 4, 0, 1));
            NPOI.SS.UserModel.ICell cell4_2 = row4.CreateCell(2);
            // Floor and component type in the header come from the first selected record only.
            // With an empty selection both cells stay empty.
            string firstLouCeng = "";
            if (selIdxList.Count > 0)
            {
                // Only the first selected record is read here. Later records may sit on other
                // floors or be other component types, but the header still shows the first one's
                // values.
                csGlobal.HtResultDef firstRec = _allRecords[selIdxList[0]];
                // For example, louCeng 3 gives 第3层.
                firstLouCeng = string.Format("第{0}层", firstRec.para.louCeng);
            }
            cell4_2.SetCellValue(firstLouCeng);
            cell4_2.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(4, 4, 2, 10));
            NPOI.SS.UserModel.ICell cell4_11 = row4.CreateCell(11);
            cell4_11.SetCellValue("构件种类");
            cell4_11.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(4, 4, 11, 13));
            NPOI.SS.UserModel.ICell cell4_14 = row4.CreateCell(14);
            string firstType = "";
            if (selIdxList.Count > 0)
            {
                // Type codes 1 to 5 map to beam, column, wall, slab and pile cap; any other code
                // shows 其他.
                switch (_allRecords[selIdxList[0]].para.type)
                {
                    // For example, a record with type 2 shows 柱 in the component-type cell.
                    case 1: firstType = "梁"; break;
                    case 2: firstType = "柱"; break;
                    case 3: firstType = "墙"; break;
                    case 4: firstType = "板"; break;
                    case 5: firstType = "承台"; break;
                    default: firstType = "其他"; break;
                }
            }
            cell4_14.SetCellValue(firstType);
            cell4_14.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(4, 4, 14, 16));

            // 第 5 行：抽样数量及总测区数（长方形格子）
            NPOI.SS.UserModel.IRow row5 = sheet.CreateRow(rowIdx++);
            row5.HeightInPoints = 22;
            NPOI.SS.UserModel.ICell cell5_0 = row5.CreateCell(0);
            cell5_0.SetCellValue("抽样数量");
            cell5_0.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5, 5, 0, 1));
            NPOI.SS.UserModel.ICell cell5_2 = row5.CreateCell(2);
            // The count is written as a number. An empty selection gives 0.
            cell5_2.SetCellValue(selIdxList.Count);
            cell5_2.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5, 5, 2, 10));
            NPOI.SS.UserModel.ICell cell5_11 = row5.CreateCell(11);
            cell5_11.SetCellValue("测区总数量");
            cell5_11.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5, 5, 11, 13));
            NPOI.SS.UserModel.ICell cell5_14 = row5.CreateCell(14);
            int totalCeQu = 0;
            // Every index in selIdxList must be a valid position in _allRecords; the same holds in
            // each loop below.
            foreach (int idx in selIdxList) totalCeQu += _allRecords[idx].para.ceQu;
            cell5_14.SetCellValue(totalCeQu);
            cell5_14.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5, 5, 14, 16));

            // 第 6 行：列表多维复合表头第一行
            NPOI.SS.UserModel.IRow row6 = sheet.CreateRow(rowIdx++);
            row6.HeightInPoints = 22;
            NPOI.SS.UserModel.ICell cell6_0 = row6.CreateCell(0);
            // The serial-number header spans rows 6 and 7 in column 0.
            cell6_0.SetCellValue("序号");
            cell6_0.CellStyle = bBorderNormalStyle;
            // Cells merged across rows 6 and 7 are created only in row 6; row 7 creates just the
            // sub-headers beneath the horizontal spans.
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(6, 7, 0, 0));

            NPOI.SS.UserModel.ICell cell6_1 = row6.CreateCell(1);
            cell6_1.SetCellValue("检测部位");
            cell6_1.CellStyle = bBorderNormalStyle;
            // 检测部位 spans columns 1–4 in row 6 only. Row 7 splits it into 编号 in column 1 and 名称
            // across 2–4.
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(6, 6, 1, 4));

            NPOI.SS.UserModel.ICell cell6_5 = row6.CreateCell(5);
            // The label holds a newline character between its two halves.
            cell6_5.SetCellValue("测区\n数量");
            cell6_5.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(6, 7, 5, 5));

            NPOI.SS.UserModel.ICell cell6_6 = row6.CreateCell(6);
            cell6_6.SetCellValue("设计\n等级");
            cell6_6.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(6, 7, 6, 6));

            NPOI.SS.UserModel.ICell cell6_7 = row6.CreateCell(7);
            cell6_7.SetCellValue("龄期\n（天）");
            cell6_7.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(6, 7, 7, 7));

            NPOI.SS.UserModel.ICell cell6_8 = row6.CreateCell(8);
            cell6_8.SetCellValue("碳化\n深度");
            cell6_8.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(6, 7, 8, 8));

            NPOI.SS.UserModel.ICell cell6_9 = row6.CreateCell(9);
            cell6_9.SetCellValue("是否\n泵送");
            cell6_9.CellStyle = bBorderNormalStyle;
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(6, 7, 9, 9));

            NPOI.SS.UserModel.ICell cell6_10 = row6.CreateCell(10);
            cell6_10.SetCellValue("强度推定\n（MPa）");
            cell6_10.CellStyle = bBorderNormalStyle;
            // 强度推定 spans columns 10–13 in row 6 only. Row 7 puts its four sub-headers in those
            // columns.
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(6, 6, 10, 13));

            NPOI.SS.UserModel.ICell cell6_14 = row6.CreateCell(14);
            cell6_14.SetCellValue("达到等级");
            cell6_14.CellStyle = bBorderNormalStyle;
            // This header covers columns 14–16, the same width as the merged percentage cell in
            // each data row.
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(6, 7, 14, 16));

            // 第 7 行：列表多维复合表头第二行
            NPOI.SS.UserModel.IRow row7 = sheet.CreateRow(rowIdx++);
            row7.HeightInPoints = 22;
            // Column 1 and the span 2 to 4 sit under 检测部位 (columns 1 to 4). Columns 10 to 13 sit
            // under 强度推定 (columns 10 to 13).
            NPOI.SS.UserModel.ICell cell7_1 = row7.CreateCell(1);
            // 编号 takes a single column and is not merged.
            cell7_1.SetCellValue("编号");
            cell7_1.CellStyle = bBorderNormalStyle;

            NPOI.SS.UserModel.ICell cell7_2 = row7.CreateCell(2);
            cell7_2.SetCellValue("名称");
            cell7_2.CellStyle = bBorderNormalStyle;
            // 名称 spans 2–4, matching the merge applied to the name cell in every data row.
            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(7, 7, 2, 4));

            NPOI.SS.UserModel.ICell cell7_10 = row7.CreateCell(10);
            // The four strength sub-headers sit left to right in the same order as data cells 10
            // to 13: average, standard deviation, minimum, estimate.
            cell7_10.SetCellValue("平均值");
            cell7_10.CellStyle = bBorderNormalStyle;

            NPOI.SS.UserModel.ICell cell7_11 = row7.CreateCell(11);
            cell7_11.SetCellValue("标准差");
            cell7_11.CellStyle = bBorderNormalStyle;

            NPOI.SS.UserModel.ICell cell7_12 = row7.CreateCell(12);
            cell7_12.SetCellValue("最小值");
            cell7_12.CellStyle = bBorderNormalStyle;

            NPOI.SS.UserModel.ICell cell7_13 = row7.CreateCell(13);
            cell7_13.SetCellValue("推定值");
            cell7_13.CellStyle = bBorderNormalStyle;

            // 第 8 行起：各构件逐行数据填充
            int index = 1;
            // Rows appear in the order of selIdxList. A repeated index produces a repeated row,
            // and it is also counted twice in the row-5 total.
            foreach (int idx in selIdxList)
            {
                // Each data row reads the record's para block and its strength results. The same
                // field set is read again by the Word summary page.
                csGlobal.HtResultDef rec = _allRecords[idx];
                csGlobal.htParaDef para = rec.para;

                NPOI.SS.UserModel.IRow dataRow = sheet.CreateRow(rowIdx++);
                dataRow.HeightInPoints = 20;

                NPOI.SS.UserModel.ICell dCell0 = dataRow.CreateCell(0);
                // The serial number starts at 1 and goes up by one per row, whatever the record
                // indexes are.
                dCell0.SetCellValue(index++);
                dCell0.CellStyle = bBorderNormalStyle;

                NPOI.SS.UserModel.ICell dCell1 = dataRow.CreateCell(1);
                // Column 1 shows para.compNo passed through SByteToString.
                dCell1.SetCellValue(BinStructHelper.SByteToString(para.compNo));
                dCell1.CellStyle = bBorderNormalStyle;

                NPOI.SS.UserModel.ICell dCell2 = dataRow.CreateCell(2);
                // Floor and name share one cell, joined by three spaces. For example, floor 2
                // gives 第2层 followed by three spaces and the name.
                dCell2.SetCellValue(string.Format("第{0}层   {1}", para.louCeng, BinStructHelper.SByteToString(para.gjName)));
                dCell2.CellStyle = bBorderNormalStyle;
                // CreateRow already advanced rowIdx, so the current row is rowIdx - 1.
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(rowIdx - 1, rowIdx - 1, 2, 4));

                NPOI.SS.UserModel.ICell dCell5 = dataRow.CreateCell(5);
                // The zone count is written as a number, so Excel treats it as numeric.
                dCell5.SetCellValue(para.ceQu);
                dCell5.CellStyle = bBorderNormalStyle;

                NPOI.SS.UserModel.ICell dCell6 = dataRow.CreateCell(6);
                dCell6.SetCellValue(BinStructHelper.SByteToString(para.level));
                dCell6.CellStyle = bBorderNormalStyle;

                NPOI.SS.UserModel.ICell dCell7 = dataRow.CreateCell(7);
                // para.date goes into the column headed as age in days.
                dCell7.SetCellValue(para.date);
                dCell7.CellStyle = bBorderNormalStyle;

                // 碳化深度保留1位小数
                NPOI.SS.UserModel.ICell dCell8 = dataRow.CreateCell(8);
                // The carbonation average is stored as a number. The "0.0" style rounds only what
                // is displayed.
                dCell8.SetCellValue(para.carb.avg);
                dCell8.CellStyle = bBorderNumStyle;

                NPOI.SS.UserModel.ICell dCell9 = dataRow.CreateCell(9);
                // Any benSong value other than PUMPED shows 否.
                dCell9.SetCellValue(para.benSong == csGlobal.ConcreteType.PUMPED ? "是" : "否");
                dCell9.CellStyle = bBorderNormalStyle;

                // Every branch below assigns all four strings, so these single-space defaults
                // never reach the sheet.
                string sMin = " ";
                string sAvg = " ";
                string sEst = " ";
                string sDelta = " ";

                // With -1 the minimum and estimate get a "<" prefix, with 1 a ">" prefix, and in
                // both cases the average and standard deviation show ---. With 2 the minimum and
                // estimate show without prefix. Any other value shows all four numbers.
                if (rec.qianDu_value.overMaxMin == -1)
                {
                    // For example, a minimum of 9.84 and an estimate of 9.96 show as <9.8 and
                    // <10.0. ToString follows the current culture's decimal separator.
                    sMin = "<" + rec.qianDu_min.ToString("0.0");
                    sAvg = "---";
                    sEst = "<" + rec.qianDu_value.str.ToString("0.0");
                    sDelta = "---";
                }
                else if (rec.qianDu_value.overMaxMin == 1)
                {
                    sMin = ">" + rec.qianDu_min.ToString("0.0");
                    sAvg = "---";
                    sEst = ">" + rec.qianDu_value.str.ToString("0.0");
                    sDelta = "---";
                }
                else if (rec.qianDu_value.overMaxMin == 2)
                {
                    // Code 2 keeps the plain minimum and estimate, but dashes the average and
                    // standard deviation just like the out-of-range codes.
                    sMin = rec.qianDu_min.ToString("0.0");
                    sAvg = "---";
                    sEst = rec.qianDu_value.str.ToString("0.0");
                    sDelta = "---";
                }
                else
                {
                    // This branch covers overMaxMin values other than -1, 1 and 2, including 0.
                    sMin = rec.qianDu_min.ToString("0.0");
                    sAvg = rec.qianDu_avg.ToString("0.0");
                    sEst = rec.qianDu_value.str.ToString("0.0");
                    // Standard deviation uses two decimals; the other strengths use one.
                    sDelta = rec.qianDu_delta.ToString("0.00");
                }

                NPOI.SS.UserModel.ICell dCell10 = dataRow.CreateCell(10);
                // These cells receive the text built above, so the "0.0" format of bBorderNumStyle
                // does not change them. The style still supplies borders and centering.
                dCell10.SetCellValue(sAvg);
                dCell10.CellStyle = bBorderNumStyle;

                NPOI.SS.UserModel.ICell dCell11 = dataRow.CreateCell(11);
                dCell11.SetCellValue(sDelta);
                // The standard deviation cell uses the normal style, keeping its two-decimal text
                // as built.
                dCell11.CellStyle = bBorderNormalStyle;

                NPOI.SS.UserModel.ICell dCell12 = dataRow.CreateCell(12);
                dCell12.SetCellValue(sMin);
                dCell12.CellStyle = bBorderNumStyle;

                NPOI.SS.UserModel.ICell dCell13 = dataRow.CreateCell(13);
                dCell13.SetCellValue(sEst);
                dCell13.CellStyle = bBorderNumStyle;

                NPOI.SS.UserModel.ICell dCell14 = dataRow.CreateCell(14);
                // dpct holds the parsed percentage when the parse succeeds.
                float dpct = 0f;
                // para.percent is rounded to one decimal through its text form. The else branch
                // instead computes the percentage from the estimated strength and the design
                // grade.
                if (float.TryParse(para.percent.ToString("0.0"), out dpct))
                {
                    // For example, a percent of 112.46 becomes the text 112.5, parses back to
                    // 112.5, and the cell shows 112.5%.
                    dCell14.SetCellValue(dpct.ToString("0.0") + "%");
                }
                else
                {
                    // Example: an estimate of 37.5 MPa on C30 gives 37.5 / 30 × 100 = 125.0%. An
                    // unlisted grade divides by 1.0, so the cell shows the strength times 100.
                    float calcPct = rec.qianDu_value.str / GetGradeValue(BinStructHelper.SByteToString(para.level)) * 100.0f;
                    dCell14.SetCellValue(calcPct.ToString("0.0") + "%");
                }
                dCell14.CellStyle = bBorderNormalStyle;
                // The percentage cell is merged over columns 14–16 on the current row, matching
                // the header above.
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(rowIdx - 1, rowIdx - 1, 14, 16));
            }

            // 设定列宽
            sheet.SetColumnWidth(0, 512 * 3);   // 序号
            // Widths are in 1/256 of a character width. 1024 * 3 = 3072 is 12 characters; the
            // other columns use 512 * 3 = 6, 512 * 5 = 10, 640 * 4 = 10 and 512 * 7 = 14
            // characters.
            sheet.SetColumnWidth(1, 1024 * 3);   // 编号
            sheet.SetColumnWidth(2, 1024 * 3);   // 名称
            sheet.SetColumnWidth(3, 512 * 7);   // 名称
            sheet.SetColumnWidth(4, 512 * 5);   // 名称

            sheet.SetColumnWidth(5, 512 * 5);   // 测区数
            sheet.SetColumnWidth(6, 512 * 5);   // 设计等级
            sheet.SetColumnWidth(7, 640 * 4);   // 龄期（天）
            sheet.SetColumnWidth(8, 640 * 4);   // 碳化深度
            sheet.SetColumnWidth(9, 512 * 5);   // 是否泵送
            sheet.SetColumnWidth(10, 512 * 5);  // 平均值
            sheet.SetColumnWidth(11, 512 * 5);  // 标准差
            sheet.SetColumnWidth(12, 512 * 5);  // 最小值
            sheet.SetColumnWidth(13, 512 * 7);  // 推定值
            // The percentage column's width covers only column 14. Columns 15 and 16, which it is
            // merged with, keep the default width.
            sheet.SetColumnWidth(14, 1024 * 3);  // 达到设计等级

            // FileMode.Create replaces any existing file at savePath.
            using (System.IO.FileStream fs = new System.IO.FileStream(savePath, System.IO.FileMode.Create))
            {
                // The file is opened only after the whole sheet is built. An exception while
                // building leaves any existing file at savePath unchanged.
                workbook.Write(fs, false);
            }
            // Close runs after the stream has been disposed by the using block.
            workbook.Close();
        }

        /// <summary>根据字符串转换数值等级（如 C50 转换为 50）</summary>
        private float GetGradeValue(string grade)
        {
            // The grade text is compared as a whole string. Text with extra spaces or other
            // characters does not match any case.
            switch (grade)
            {
                // For example, "C30" returns 30. An estimate of 36 MPa on that grade then gives
                // 120.0% in the Excel fallback.
                case "C15": return 15.0f;
                case "C20": return 20.0f;
                case "C25": return 25.0f;
                case "C30": return 30.0f;
                case "C35": return 35.0f;
                case "C40": return 40.0f;
                case "C45": return 45.0f;
                case "C50": return 50.0f;
                case "C55": return 55.0f;
                case "C60": return 60.0f;
                case "C65": return 65.0f;
                case "C70": return 70.0f;
                case "C75": return 75.0f;
                case "C80": return 80.0f;
                // Unlisted or empty grades return 1.0 rather than 0, so a caller dividing by the
                // result never divides by zero. Matching is exact and case-sensitive, so "c30"
                // falls through to here.
                default: return 1.0f;
            }
        }

        // ==========================================
        // Word 报告导出
        // ==========================================
        private void ExportWordReport_AldaRo(List<int> selIdxList, string savePath)
        {
            // 1. 创建文档
            NPOI.XWPF.UserModel.XWPFDocument doc = new NPOI.XWPF.UserModel.XWPFDocument();

            // 2. 设置纸张为 A4 横向（297×210 mm）
            NPOI.OpenXmlFormats.Wordprocessing.CT_SectPr sectPr = doc.Document.body.AddNewSectPr();
            // Page size and orientation go into a section-properties element added to the body.
            // Page size is set once here and applies to every page this export writes.
            NPOI.OpenXmlFormats.Wordprocessing.CT_PageSz pgSz = new NPOI.OpenXmlFormats.Wordprocessing.CT_PageSz();
            // The orient flag does not rotate the page on its own. Width and height must also be
            // given in landscape order, with the width the larger.
            pgSz.orient = NPOI.OpenXmlFormats.Wordprocessing.ST_PageOrientation.landscape;
            pgSz.w = 16838UL;  // 16838 twips = 297 mm
            pgSz.h = 11906UL;  // 11906 twips = 210 mm
            // Assigning pgSz to the section makes the landscape size take effect for the document.
            sectPr.pgSz = pgSz;

            // proj and assign are read once and passed to every page, so all pages show the same
            // project and staff values.
            ProjectInfoModel proj = GlobalProjectData.CurrentProject;
            // GlobalPersonData.CurrentAssign supplies the names shown on the summary's signature
            // row. It is also passed to each record page.
            PersonAssignModel assign = GlobalPersonData.CurrentAssign;

            // One summary page plus one record page per selected component. With 5 components
            // every page reads 共6页, numbered 1 to 6.
            int totalPages = selIdxList.Count + 1;

            // 第 1 页：汇总单
            CreateAldaRoSummaryPage(doc, selIdxList, proj, assign, totalPages);

            // 第 2 页起：逐条原始记录
            int pageCounter = 2;
            // Record pages follow the order of selIdxList, matching the row order of the summary
            // table.
            foreach (int idx in selIdxList)
            {
                // idx must be a valid position in _allRecords, as in the summary loop.
                csGlobal.HtResultDef rec = _allRecords[idx];
                csGlobal.htParaDef para = rec.para;

                // The component name is passed to the record page as text.
                string compName = BinStructHelper.SByteToString(para.gjName);
                // The native call fills a caller-allocated array, so it needs at least one
                // element; only element 0 is read.
                csGlobal.ruleDef[] rules = new csGlobal.ruleDef[1];
                // The record's para.guiChen is passed together with the one-element array the call
                // fills.
                ReboundDll.ht_func_get_rule_dll(rec.para.guiChen, rules);
                // The rule code of the filled element becomes the text passed to the record page.
                string ruleStr = BinStructHelper.SByteToString(rules[0].RuleCode);

                // The first record page is number 2. With 5 records, the pages are numbered 2 to
                // 6, out of 6.
                CreateAldaRoOriginalRecordPage(doc, rec, para, compName, ruleStr, proj, assign, pageCounter, totalPages);
                // pageCounter goes up only after its page has been built, so each page gets its
                // own number.
                pageCounter++;
            }

            // 保存文档
            using (System.IO.FileStream fs = new System.IO.FileStream(savePath, System.IO.FileMode.Create))
            {
                // Nothing is written to disk until the summary and every record page have been
                // built.
                doc.Write(fs);
            }
            // Close is called after the stream has been disposed.
            doc.Close();
        }

        /// <summary>创建 Word 汇总单页面</summary>
        private void CreateAldaRoSummaryPage(NPOI.XWPF.UserModel.XWPFDocument doc, List<int> selIdxList, 
            ProjectInfoModel proj, PersonAssignModel assign, int totalPages)
        {
            // 1. 标题：检测机构名称 (20px)
            NPOI.XWPF.UserModel.XWPFParagraph titleP1 = doc.CreateParagraph();
            // Paragraphs and tables are appended in call order, so this page's content comes
            // before any record page.
            titleP1.Alignment = NPOI.XWPF.UserModel.ParagraphAlignment.CENTER;
            NPOI.XWPF.UserModel.XWPFRun titleR1 = titleP1.CreateRun();
            titleR1.SetText("示范质检所");
            titleR1.IsBold = true;
            // FontSize on a run is given in points.
            titleR1.FontSize = 20;

            // 2. 副标题：回弹法检测混凝土抗压强度汇总单 (22px)
            NPOI.XWPF.UserModel.XWPFParagraph titleP2 = doc.CreateParagraph();
            titleP2.Alignment = NPOI.XWPF.UserModel.ParagraphAlignment.CENTER;
            NPOI.XWPF.UserModel.XWPFRun titleR2 = titleP2.CreateRun();
            titleR2.SetText("回弹法检测混凝土抗压强度汇总单");
            titleR2.IsBold = true;
            titleR2.FontSize = 22;

            // 3. 页码表注：共x页 第x页 (10px)
            NPOI.XWPF.UserModel.XWPFParagraph pageNoP = doc.CreateParagraph();
            pageNoP.Alignment = NPOI.XWPF.UserModel.ParagraphAlignment.RIGHT;
            NPOI.XWPF.UserModel.XWPFRun pageNoR = pageNoP.CreateRun();
            // The summary is page 1, so only the total varies. It is selIdxList.Count + 1, as
            // computed by the caller.
            pageNoR.SetText(string.Format("共{0}页 第1页", totalPages));
            pageNoR.FontSize = 10;

            // An empty paragraph leaves a gap between the page note and the table.
            doc.CreateParagraph(); // 空段落间距

            // 建立表格，14列，数据行不少于10行
            int colCount = 14;
            // At least 10 data rows. A larger batch gets exactly one row per record.
            int dataRowCount = 10;
            // A batch of 10 or fewer keeps dataRowCount at 10.
            if (selIdxList.Count > dataRowCount)
            {
                dataRowCount = selIdxList.Count;
            }
            // 至少容纳 2 行表头 + 全部数据行 + 4 行页脚
            int rowsCount = System.Math.Max(3 + dataRowCount + 2, selIdxList.Count + 6);

            // CreateTable builds every row and cell up front, so the GetRow and GetCell calls
            // below only reach existing cells. For example, 3 records give Max(15, 9) = 15 rows,
            // with the footer in rows 11 to 14. 12 records give Max(17, 18) = 18 rows, with data
            // in rows 2 to 13 and the footer in rows 14 to 17.
            NPOI.XWPF.UserModel.XWPFTable t = doc.CreateTable(rowsCount, colCount);
            
            // 设置列宽
            int[] colWidths = { 
                400,   // 序号
                800,   // 构件编号
                1200,  // 构件名称
                600,   // 检测类别
                400,   // 测区数
                500,   // 设计等级
                400,   // 龄期
                500,   // 碳化深度
                500,   // 输送方式
                500,   // 平均值
                500,   // 标准差
                500,   // 最小值
                500,   // 推定值
                500    // 达到设计等级
            };
            // colWidths has one entry for each of the 14 columns, in column order.
            NpoiTableExt.SetColumnWidths(t, colWidths);
            // The 9-point font size is applied to the whole table at once, before any text is
            // written.
            NpoiTableExt.SetTableFontSize(t, 9);

            // currRow is the index of the next table row to fill. Rows 0 and 1 are headers, so
            // data starts at row 2.
            int currRow = 0;

            // 行0：基本信息行，居中显示
            NPOI.XWPF.UserModel.XWPFTableRow r1 = t.GetRow(currRow++);
            // MergeHorizontal and SetRowAlignment take the table row index first, then the first
            // and last column of the span.
            NpoiTableExt.SetRowAlignment(t, 0, NPOI.XWPF.UserModel.ParagraphAlignment.CENTER);
            // 合并工程名称
            NpoiTableExt.MergeHorizontal(t, 0, 0, 1);
            // The merged spans 0–1, 2–5, 6–7, 8–10, 11–12 and 13 cover all 14 columns. Text goes
            // into the first cell of each span.
            r1.GetCell(0).SetText("工程名称：");
            // The project name span 2–5 sits to the right of its label in 0–1.
            NpoiTableExt.MergeHorizontal(t, 0, 2, 5);
            r1.GetCell(2).SetText(proj.ProjectName);
            // 合并委托编号
            NpoiTableExt.MergeHorizontal(t, 0, 6, 7);
            r1.GetCell(6).SetText("委托编号：");
            NpoiTableExt.MergeHorizontal(t, 0, 8, 10);
            r1.GetCell(8).SetText(proj.EntrustNo);
            // 合并委托日期
            NpoiTableExt.MergeHorizontal(t, 0, 11, 12);
            r1.GetCell(11).SetText("委托日期：");
            NpoiTableExt.MergeHorizontal(t, 0, 13, 13);
            // The entrust date is written with a four-digit year, two-digit month and two-digit
            // day, separated by 年, 月 and 日.
            r1.GetCell(13).SetText(proj.EntrustDate.ToString("yyyy年MM月dd日"));

            // 行1：列标题头
            NPOI.XWPF.UserModel.XWPFTableRow r2 = t.GetRow(currRow++);
            NpoiTableExt.SetRowAlignment(t, 1, NPOI.XWPF.UserModel.ParagraphAlignment.CENTER);
            // The 14 titles match colCount one to one. Cell i of row 1 gets title i.
            string[] topTitles = { "序号", "构件编号", "构件名称", "检测类别", "测区数", "设计等级", "龄期(天)", "碳化深度", "输送方式", "平均值(MPa)", "标准差(MPa)", "最小值(MPa)", "推定值(MPa)", "达到设计等级" };
            for (int i = 0; i < topTitles.Length; i++)
            {
                r2.GetCell(i).SetText(topTitles[i]);
            }

            // 逐条填充实测数据
            int dIdx = 1;
            // Each selected record fills the next row in turn, starting at row 2. The table was
            // sized so that every record has a row.
            foreach (int idx in selIdxList)
            {
                csGlobal.HtResultDef rec = _allRecords[idx];
                csGlobal.htParaDef para = rec.para;

                // The first record lands in row 2, the second in row 3, and so on.
                NPOI.XWPF.UserModel.XWPFTableRow dataR = t.GetRow(currRow++);
                // currRow has already moved on, so currRow - 1 is the row being filled.
                NpoiTableExt.SetRowAlignment(t, currRow - 1, NPOI.XWPF.UserModel.ParagraphAlignment.CENTER);

                // The number, name and grade are converted to text once here and used in the cells
                // below.
                string no = BinStructHelper.SByteToString(para.compNo);
                string gjN = BinStructHelper.SByteToString(para.gjName);
                string lvl = BinStructHelper.SByteToString(para.level);

                // 输送方式：泵送 / 非泵送
                string trans = para.benSong == csGlobal.ConcreteType.PUMPED ? "泵送" : "非泵送";

                // 强度数值（超出范围时最小值与推定值前标注 < 或 >，平均值与标准差为 ---）
                string avgP = rec.qianDu_avg.ToString("0.0");
                // As in the Excel sheet, the standard deviation uses two decimals and the other
                // strengths one.
                string stdP = rec.qianDu_delta.ToString("0.00");
                string minP = rec.qianDu_min.ToString("0.0");
                string estP = rec.qianDu_value.str.ToString("0.0");
                // Unlike the Excel sheet, the summary prints para.percent as it is, with no
                // fallback computed from the grade.
                string pctP = para.percent.ToString("0.0") + "%";

                // Code 2 keeps the minimum and estimate without a prefix and dashes only the
                // average and standard deviation. Any other code leaves all four values as
                // formatted above.
                if (rec.qianDu_value.overMaxMin == -1)
                {
                    // For example, a minimum of 9.84 becomes <9.8 and an estimate of 10.2 becomes
                    // <10.2.
                    minP = $"<{minP}";
                    avgP = "---";
                    estP = $"<{estP}";
                    stdP = "---";
                }
                else if (rec.qianDu_value.overMaxMin == 1)
                {
                    minP = $">{minP}";
                    avgP = "---";
                    estP = $">{estP}";
                    stdP = "---";
                }
                else if (rec.qianDu_value.overMaxMin == 2)
                {
                    avgP = "---";
                    stdP = "---";
                }

                // Serial numbers start at 1 and follow the order of the rows.
                dataR.GetCell(0).SetText((dIdx++).ToString());
                dataR.GetCell(1).SetText(no);
                dataR.GetCell(2).SetText(gjN);
                // The category column reads 构件 for every record.
                dataR.GetCell(3).SetText("构件");
                // The zone count is written as plain text in this table.
                dataR.GetCell(4).SetText(para.ceQu.ToString());
                dataR.GetCell(5).SetText(lvl);
                // para.date goes into the 龄期(天) column as plain text.
                dataR.GetCell(6).SetText(para.date.ToString());
                // For example, a carbonation average of 1.5 shows as 1.5mm. The Excel sheet shows
                // the number alone.
                dataR.GetCell(7).SetText(para.carb.avg.ToString("0.0") + "mm");
                dataR.GetCell(8).SetText(trans);
                dataR.GetCell(9).SetText(avgP);
                dataR.GetCell(10).SetText(stdP);
                dataR.GetCell(11).SetText(minP);
                dataR.GetCell(12).SetText(estP);
                dataR.GetCell(13).SetText(pctP);
            }

            // 数据不足时以占位行补足
            if (currRow <= dataRowCount)
            {
                // Fills rows currRow through dataRowCount inclusive, and row i shows serial i - 1
                // because rows 0 and 1 are headers. With 3 records, currRow is 5, rows 5 to 10 get
                // serials 4 to 9, and the footer then starts at row 11; with 8, row 10 alone gets
                // serial 9.
                for (int i = currRow; i <= dataRowCount; i++)
                {
                    // Placeholder rows repeat the data-row layout, with --- in every column after
                    // the serial number.
                    NPOI.XWPF.UserModel.XWPFTableRow pRow = t.GetRow(i);
                    NpoiTableExt.SetRowAlignment(t, i, NPOI.XWPF.UserModel.ParagraphAlignment.CENTER);
                    pRow.GetCell(0).SetText((i - 1).ToString()); // 补充序号
                    pRow.GetCell(1).SetText("---"); // 补充编号占位符
                    pRow.GetCell(2).SetText("---"); // 补充名称占位符
                    pRow.GetCell(3).SetText("---");
                    pRow.GetCell(4).SetText("---");
                    pRow.GetCell(5).SetText("---");
                    pRow.GetCell(6).SetText("---");
                    pRow.GetCell(7).SetText("---");
                    pRow.GetCell(8).SetText("---");
                    pRow.GetCell(9).SetText("---");
                    pRow.GetCell(10).SetText("---");
                    pRow.GetCell(11).SetText("---");
                    pRow.GetCell(12).SetText("---");
                    pRow.GetCell(13).SetText("---");
                }
                // Points at the row after the last placeholder, where the footer begins.
                currRow = dataRowCount + 1;
            }

            // 汇总行
            NPOI.XWPF.UserModel.XWPFTableRow r3 = t.GetRow(currRow++);
            // The footer takes the four rows after the data or placeholder rows.
            NpoiTableExt.SetRowAlignment(t, currRow-1, NPOI.XWPF.UserModel.ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(t, currRow-1, 0, 1);
            r3.GetCell(0).SetText("名称");
            NpoiTableExt.MergeHorizontal(t, currRow-1, 2, 8);
            r3.GetCell(2).SetText("/");
            int totalCeQu = 0;
            // The zone total is computed the same way as in the Excel header, so a repeated index
            // adds twice here too.
            foreach (int idx in selIdxList) totalCeQu += _allRecords[idx].para.ceQu;
            NpoiTableExt.MergeHorizontal(t, currRow-1, 9, 11);
            // The total follows the label in the same cell, for example 测区总数：30.
            r3.GetCell(9).SetText("测区总数：" + totalCeQu);
            NpoiTableExt.MergeHorizontal(t, currRow-1, 12, 13);
            // The component total is the count of selected indexes, including any repeats.
            r3.GetCell(12).SetText("构件总数：" + selIdxList.Count);

            // 检测依据
            NPOI.XWPF.UserModel.XWPFTableRow r4 = t.GetRow(currRow++);
            // The basis row is left-aligned. The other footer rows are centered.
            NpoiTableExt.SetRowAlignment(t, currRow-1, NPOI.XWPF.UserModel.ParagraphAlignment.LEFT);
            NpoiTableExt.MergeHorizontal(t, currRow-1, 0, 1);
            r4.GetCell(0).SetText("检测依据");
            NpoiTableExt.MergeHorizontal(t, currRow-1, 2, 13);
            // The text in columns 2–13 is fixed and does not depend on the records.
            r4.GetCell(2).SetText("回弹法检测混凝土抗压强度技术标准 JGJ/T 23-2011");

            // 强度
            NPOI.XWPF.UserModel.XWPFTableRow r5 = t.GetRow(currRow++);
            NpoiTableExt.SetRowAlignment(t, currRow-1, NPOI.XWPF.UserModel.ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(t, currRow-1, 0, 1);
            r5.GetCell(0).SetText("强度");
            NpoiTableExt.MergeHorizontal(t, currRow-1, 2, 13);
            // The strength row's value span shows a slash.
            r5.GetCell(2).SetText("/");

            // 签章
            NPOI.XWPF.UserModel.XWPFTableRow r6 = t.GetRow(currRow++);
            NpoiTableExt.SetRowAlignment(t, currRow-1, NPOI.XWPF.UserModel.ParagraphAlignment.CENTER);
            // Spans 0–6 and 7–13 split the signature row into two halves.
            NpoiTableExt.MergeHorizontal(t, currRow-1, 0, 6);
            // The checker name is joined to its label in one cell.
            r6.GetCell(0).SetText("校核：" + assign.ReCheckPerson);
            NpoiTableExt.MergeHorizontal(t, currRow-1, 7, 13);
            // The tester name fills the right half, columns 7–13.
            r6.GetCell(7).SetText("检验：" + assign.TestPerson1);

            // The page break makes the first record page start on a new page.
            doc.CreateParagraph().CreateRun().AddBreak(NPOI.XWPF.UserModel.BreakType.PAGE);
        }
    }
}
