/*
 * Exports the rebound-test records picked by index from _allRecords in two forms. One is a Word
 * document that gives each record a raw-readings table, a strength-calculation table and a
 * signature line, with a page break after each record. The other is an Excel sheet with one
 * summary row per record. Both methods combine record fields with values read live from the form's
 * controls and from the static project and person data. Each builds the whole document in memory
 * and writes it to savePath in one step at the end, creating or truncating the file.
 */
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using static ReboundAnalyzer.csGlobal;
using CellType = NPOI.SS.UserModel.CellType;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using IFont = NPOI.SS.UserModel.IFont;
using IRow = NPOI.SS.UserModel.IRow;
using ISheet = NPOI.SS.UserModel.ISheet;
using IWorkbook = NPOI.SS.UserModel.IWorkbook;
using VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment;


namespace ReboundAnalyzer
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Builds one XWPFDocument for all selected records and writes it only after the loop, so
        /// an exception on any record leaves no file written. Every entry in selIdxList must be a
        /// valid index into _allRecords.
        /// </summary>
        private void ExportWord3Report(List<int> selIdxList, string savePath)
        {
            // The document collects content for all records; the Close at the end releases it only
            // after the file stream has been written and disposed.
            var doc = new XWPFDocument();

            foreach (int index in selIdxList)
            {
                // rec carries the computed results (cq, cq_avg, corrections, qianDu_*), while
                // rec.para carries the test inputs (area count, points, carbonation, names).
                HtResultDef rec = _allRecords[index];
                htParaDef para = rec.para;

                string gjName = BinStructHelper.SByteToString(para.gjName);
                // A one-element array is passed to the DLL together with this record's guiChen,
                // and element 0 then supplies the rule name (page 2 result row) and the rule code
                // (page 2 standard row).
                ruleDef[] ruleArray = new ruleDef[1];
                ReboundDll.ht_func_get_rule_dll(rec.para.guiChen, ruleArray);
                string ruleName = BinStructHelper.SByteToString(ruleArray[0].RuleName);
                string ruleCode = BinStructHelper.SByteToString(ruleArray[0].RuleCode);

                // ----------------- 页1 原始记录表格 -----------------
                XWPFParagraph titlePara = doc.CreateParagraph();
                titlePara.Alignment = ParagraphAlignment.CENTER;
                XWPFRun titleRun = titlePara.CreateRun();
                titleRun.SetText("回弹法测试原始记录表");
                titleRun.IsBold = true;
                titleRun.FontSize = 24;   // 24磅

                // Empty paragraph used as a spacer between the title and the table.
                doc.CreateParagraph();

                // Table 1 has 7 fixed rows: 3 info rows, 2 header rows and 2 footer rows. It also
                // has at least 10 data rows. With ceQu = 6 the table gets 10 data rows (4 padded)
                // and 17 rows in all; with ceQu = 12 it gets 12 data rows and 19 rows in all.
                int rows1 = 7;
                int cols1 = 23;
                int validCeQu = para.ceQu;
                int tableRows1 = 10;
                if (validCeQu > 10) tableRows1 = validCeQu;
                rows1 += tableRows1;

                XWPFTable table = doc.CreateTable(rows1, cols1);
                // The array holds 23 widths, one for each of the cols1 columns. Column 0
                // (component) and column 18 (average) are wider than the reading and carbonation
                // columns.
                int[] colWidths = { 800, 300, 240, 240,240,240,240,240,240,240,240,240,240,240,240,240,240,240, 400,240,240,240,240};
                NpoiTableExt.SetColumnWidths(table, colWidths);

                // Rows 0–2 share one layout: label in columns 0–1, value in 2–12, second label in
                // 13–15, second value in 16–22. Text is always set on the first cell of each
                // merged range.
                XWPFTableRow row0 = table.GetRow(0);
                NpoiTableExt.MergeHorizontal(table, 0, 0, 1);
                row0.GetCell(0).SetText("工程名称");
                NpoiTableExt.MergeHorizontal(table, 0, 2, 12);
                row0.GetCell(2).SetText(GlobalProjectData.CurrentProject.ProjectName);
                NpoiTableExt.MergeHorizontal(table, 0, 13, 15);
                row0.GetCell(13).SetText("设计等级");
                NpoiTableExt.MergeHorizontal(table, 0, 16, 22);
                row0.GetCell(16).SetText(BinStructHelper.SByteToString(para.level));

                XWPFTableRow row1r = table.GetRow(1);
                NpoiTableExt.MergeHorizontal(table, 1, 0, 1);
                row1r.GetCell(0).SetText("委托单位");
                NpoiTableExt.MergeHorizontal(table, 1, 2, 12);
                row1r.GetCell(2).SetText(GlobalProjectData.CurrentProject.EntrustUnit);
                NpoiTableExt.MergeHorizontal(table, 1, 13, 15);
                row1r.GetCell(13).SetText("委托编号");
                NpoiTableExt.MergeHorizontal(table, 1, 16, 22);
                row1r.GetCell(16).SetText(GlobalProjectData.CurrentProject.EntrustNo);

                XWPFTableRow row2 = table.GetRow(2);
                NpoiTableExt.MergeHorizontal(table, 2, 0, 1);
                row2.GetCell(0).SetText("构件名称");
                NpoiTableExt.MergeHorizontal(table, 2, 2, 12);
                row2.GetCell(2).SetText(gjName);
                NpoiTableExt.MergeHorizontal(table, 2, 13, 15);
                row2.GetCell(13).SetText("浇筑日期");
                NpoiTableExt.MergeHorizontal(table, 2, 16, 22);
                // Prints the cast date picked in dtpCast as yyyy-MM-dd, followed by para.date in
                // parentheses as a day count.
                string castDateStr = dtpCast.Value.ToString("yyyy-MM-dd") + " (" + para.date.ToString() + "天)";
                row2.GetCell(16).SetText(castDateStr);

                // ------ 原始回弹值表头 ------
                XWPFTableRow row3 = table.GetRow(3);
                NpoiTableExt.SetRowAlignment(table, 3, ParagraphAlignment.CENTER);
                NpoiTableExt.MergeHorizontal(table, 3, 0, 1); row3.GetCell(0).SetText("编号");
                NpoiTableExt.MergeHorizontal(table, 3, 2, 18); row3.GetCell(2).SetText("原始回弹值 Ri");
                NpoiTableExt.MergeHorizontal(table, 3, 19, 22); row3.GetCell(19).SetText("碳化深度");

                // There is one header per column, 23 in all, and the loop below indexes it by
                // cols1, so both lengths must stay equal. Columns 2–17 are the 16 reading slots,
                // 18 is their average, 19–21 are the three carbonation readings and 22 is their
                // average.
                string[] headers = { "构件", "测区","01 ","02 ","03 ","04 ","05 ","06 ","07 ","08 ","09 ","10 ","11 ","12 ","13 ","14 ","15 ","16 ",
                                  "平均", "碳化1", "碳化2", "碳化3", "平均" };
                XWPFTableRow row4 = table.GetRow(4);
                NpoiTableExt.SetRowAlignment(table, 4, ParagraphAlignment.CENTER);
                for (int c = 0; c < cols1; c++) row4.GetCell(c).SetText(headers[c]);

                XWPFTableRow row5 = table.GetRow(5);
                NpoiTableExt.SetRowAlignment(table, 5, ParagraphAlignment.CENTER);
                // The component number is written only in the first data row; the vertical merge
                // after the loop stretches that cell over every data row.
                row5.GetCell(0).SetText(BinStructHelper.SByteToString(para.compNo));

                // Data rows start at table row 5, so area i lands in row 5 + i. Row numbers after
                // the first data row in this method are derived from tableRows1.
                for (int i = 0; i < tableRows1; i++)
                {
                    int r = 5 + i;
                    XWPFTableRow row = table.GetRow(r);
                    NpoiTableExt.SetRowAlignment(table, r, ParagraphAlignment.CENTER);
                    row.GetCell(1).SetText((i + 1).ToString());
                    // rec.cq is flat, with REBOUND_PER_AREA readings per area. At 16 per area (the
                    // header's slot count), area i = 2 reads cq[32] to cq[47].
                    int start = i * GlobalConst.REBOUND_PER_AREA;
                    if (i < validCeQu)
                    {
                        for (int c = 0; c < GlobalConst.REBOUND_PER_AREA; c++)
                        {
                            // Only the first para.pnt readings of an area are printed; slots past
                            // that count show "--".
                            if (c < para.pnt) { int val = rec.cq[start + c]; row.GetCell(c + 2).SetText(val.ToString()); }
                            else row.GetCell(c + 2).SetText("--");
                        }
                        // The area average comes from rec.cq_avg and the carbonation values from
                        // para.carb.Area[i], all printed to one decimal.
                        row.GetCell(18).SetText(rec.cq_avg[i].ToString("0.0"));
                        var carb = para.carb.Area[i];
                        row.GetCell(19).SetText(carb.c[0].ToString("0.0"));
                        row.GetCell(20).SetText(carb.c[1].ToString("0.0"));
                        row.GetCell(21).SetText(carb.c[2].ToString("0.0"));
                        row.GetCell(22).SetText(carb.avg.ToString("0.0"));
                    }
                    else
                    {
                        // Padding rows beyond ceQu, which exist only while ceQu < 10, use "--" in
                        // the reading slots and "---" in the average and carbonation columns.
                        for (int c = 0; c < GlobalConst.REBOUND_PER_AREA; c++) row.GetCell(c + 2).SetText("--");
                        row.GetCell(18).SetText("---");
                        row.GetCell(19).SetText("---"); row.GetCell(20).SetText("---");
                        row.GetCell(21).SetText("---"); row.GetCell(22).SetText("---");
                    }
                }
                // Merges column 0 from row 5 through the last data row, so the single component
                // number spans the whole readings block.
                NpoiTableExt.MergeVertical(table, 5, 5 + tableRows1 - 1, 0);

                // This is the first row after the data block. The test-surface, certificate and
                // temperature row comes here, and the device row follows it.
                int extraStart = 5 + tableRows1;
                XWPFTableRow row5f = table.GetRow(extraStart);
                NpoiTableExt.MergeHorizontal(table, extraStart, 0, 11);
                string side = cbxSide.Text;
                string dir = cbxDir.Text;
                string dryWet = cbxDryWet.Text;
                string smooth = cbxSmooth.Text;
                // Joins the four combo-box texts with the Chinese enumeration comma; the direction
                // text gets a degree sign.
                string line1 = "测试面状况：" + side + "、" + dir + "°、" + dryWet + "、" + smooth;
                row5f.GetCell(0).SetText(line1);
                NpoiTableExt.MergeHorizontal(table, extraStart, 12, 18);
                // The certificate number is looked up by the name of the first assigned tester
                // only.
                string qual = GlobalPersonData.GetCertNoByName(GlobalPersonData.CurrentAssign.TestPerson1);
                row5f.GetCell(12).SetText("上岗证号：" + qual);
                NpoiTableExt.MergeHorizontal(table, extraStart, 19, 22);
                row5f.GetCell(19).SetText($"环境温度：{GlobalProjectData.CurrentProject.EnvTemp}℃");

                // The last row of table 1 is filled from the device text boxes: model, number,
                // check certificate and the front/back rate values.
                int r7 = extraStart + 1;
                XWPFTableRow row6 = table.GetRow(r7);
                NpoiTableExt.MergeHorizontal(table, r7, 0, 4);
                string dev = "回弹仪型号：" + txtDevModel.Text;
                row6.GetCell(0).SetText(dev);
                NpoiTableExt.MergeHorizontal(table, r7, 5, 11);
                dev = "回弹仪编号：" + txtDevNo.Text;
                row6.GetCell(5).SetText(dev);
                NpoiTableExt.MergeHorizontal(table, r7, 12, 17);
                dev = "检定证号：" + txtDevCheck.Text;
                row6.GetCell(12).SetText(dev);
                NpoiTableExt.MergeHorizontal(table, r7, 18, 22);
                string fr = cbxRateFront.Text, br = cbxRateBack.Text;
                dev = "率定值(前/后)：" + fr + "/" + br;
                row6.GetCell(18).SetText(dev);

                // 空行 + 居中粗体标题
                doc.CreateParagraph();
                // The second title is 18 pt, against 24 pt for the page-1 title.
                XWPFParagraph title2Para = doc.CreateParagraph();
                title2Para.Alignment = ParagraphAlignment.CENTER;
                XWPFRun title2Run = title2Para.CreateRun();
                title2Run.SetText("回弹法混凝土强度计算表");
                title2Run.IsBold = true;
                title2Run.FontSize = 18;

                doc.CreateParagraph();

                // ----------------- 页2 结果强度计算表 -----------------
                int currentRow = 0;
                int columns2 = 8;
                // validCeQu is read again from the same para.ceQu, so it has the same value as for
                // table 1.
                validCeQu = para.ceQu;
                // Table 2 has 1 header row, tableRows1 data rows and 3 result rows. With ceQu = 6
                // that is 14 rows of 8 columns.
                rows1 = 4 + tableRows1;
                XWPFTable table2 = doc.CreateTable(rows1, columns2);

                // 表头
                XWPFTableRow hRow = table2.GetRow(currentRow);
                NpoiTableExt.SetRowAlignment(table2, currentRow, ParagraphAlignment.CENTER);
                // There are eight headers, one for each of the columns2 columns. The spaces around
                // the names are printed as part of the cell text.
                string[] headers2 = {"测区","  平均回弹  ","  角度修正  ","  测面修正  ","  换算强度  ","  泵送修正  ","  测区强度  ","  芯样强度  " };
                for (int c = 0; c < columns2; c++) hRow.GetCell(c).SetText(headers2[c]);
                currentRow = 1;
                for (int i = 0; i < tableRows1; i++)
                {
                    // Data row i goes to table row i + 1, right below the single header row.
                    currentRow = i + 1;
                    XWPFTableRow row = table2.GetRow(currentRow);
                    NpoiTableExt.SetRowAlignment(table2, currentRow, ParagraphAlignment.CENTER);
                    row.GetCell(0).SetText((i + 1).ToString());
                    if (i < validCeQu)
                    {
                        row.GetCell(1).SetText(rec.cq_avg[i].ToString("0.0"));
                        row.GetCell(2).SetText(rec.angle_corr[i].ToString("0.0"));
                        row.GetCell(3).SetText(rec.surface_corr[i].ToString("0.0"));
                        // Whenever overMaxMin is -1, "<" is put before str; whenever it is 1, ">"
                        // is put before it. For example, str 10.0 with -1 prints "<10.0". The same
                        // value and prefix are printed again in column 6.
                        if (rec.qianDu_Area[i].overMaxMin == -1)
                        {
                            row.GetCell(4).SetText("<" + (rec.qianDu_Area[i].str).ToString("0.0"));
                        }
                        else if (rec.qianDu_Area[i].overMaxMin == 1)
                        {
                            row.GetCell(4).SetText(">" + (rec.qianDu_Area[i].str).ToString("0.0"));
                        }
                        else
                        {
                            row.GetCell(4).SetText((rec.qianDu_Area[i].str).ToString("0.0"));
                        }
                        // The pump-correction column is always written as the literal "0.0",
                        // whatever chkPump holds.
                        row.GetCell(5).SetText("0.0");
                        if (rec.qianDu_Area[i].overMaxMin == -1)
                        {
                            row.GetCell(6).SetText("<" + (rec.qianDu_Area[i].str).ToString("0.0"));
                        }
                        else if (rec.qianDu_Area[i].overMaxMin == 1)
                        {
                            row.GetCell(6).SetText(">" + (rec.qianDu_Area[i].str).ToString("0.0"));
                        }
                        else
                        {
                            row.GetCell(6).SetText((rec.qianDu_Area[i].str).ToString("0.0"));
                        }
                        
                        // The core-strength column always shows "---" in this report.
                        row.GetCell(7).SetText("---");
                    }
                    else
                    {
                        row.GetCell(1).SetText("---"); row.GetCell(2).SetText("---");
                        row.GetCell(3).SetText("---"); row.GetCell(4).SetText("---");
                        row.GetCell(5).SetText("---"); row.GetCell(6).SetText("---");
                        row.GetCell(7).SetText("---");
                    }
                }

                // The first row after the data is merged in column 0 with the next row, so the
                // "推定结果" label spans both result rows. Columns 1–7 of each of those rows are
                // merged into a single text cell.
                int extraRow2 = 1 + tableRows1;
                XWPFTableRow eRow1 = table2.GetRow(extraRow2);
                NpoiTableExt.SetRowAlignment(table2, extraRow2, ParagraphAlignment.CENTER);
                NpoiTableExt.MergeVertical(table2, extraRow2, extraRow2 + 1, 0);
                eRow1.GetCell(0).SetText("推定结果");
                NpoiTableExt.MergeHorizontal(table2, extraRow2, 1, columns2 - 1);
                string pumpType = chkPump.Checked ? "泵送" : "非泵送";
                // For example: rule name, then "泵送" or "非泵送" from chkPump, then para.coreCorrect
                // to one decimal followed by MPa.
                string text = ruleName+"  "+ pumpType + "  修正量= "+para.coreCorrect.ToString("0.0") + "MPa  ";
                eRow1.GetCell(1).SetText(text);

                extraRow2 = 1 + tableRows1 + 1;
                XWPFTableRow eRow2 = table2.GetRow(extraRow2);
                NpoiTableExt.MergeHorizontal(table2, extraRow2, 1, columns2 - 1);
                // How the overall result is printed depends on qianDu_value.overMaxMin. For -1 and
                // 1, the estimate and the minimum get a "<" or ">" prefix, and the average and
                // standard deviation show "---". For 2 there is no prefix, but the average and
                // deviation still show "---". Any other value prints all four numbers, with the
                // deviation to two decimals.
                if (rec.qianDu_value.overMaxMin == -1)
                {
                    text = $"推定强度: < {rec.qianDu_value.str:0.0}MPa  平均强度: ---  最小强度: < {rec.qianDu_min:0.0}MPa  标准差: --- ";
                }
                else if(rec.qianDu_value.overMaxMin == 1)
                {
                    text = $"推定强度: > {rec.qianDu_value.str:0.0}MPa  平均强度: ---  最小强度: > {rec.qianDu_min:0.0}MPa  标准差: --- ";
                }
                else if (rec.qianDu_value.overMaxMin == 2)
                {
                    text = $"推定强度:  {rec.qianDu_value.str:0.0}MPa  平均强度: ---  最小强度:  {rec.qianDu_min:0.0}MPa  标准差: --- ";
                }
                else
                {
                    text = $"推定强度: {rec.qianDu_value.str:0.0}MPa  平均强度: {rec.qianDu_avg:0.0}MPa  最小强度: {rec.qianDu_min:0.0}MPa  标准差: {rec.qianDu_delta:0.00}MPa";
                }
                eRow2.GetCell(1).SetText(text);


                // The last row of table 2 holds the "执行标准" label in column 0 and the rule code,
                // taken from the DLL result, across columns 1–7.
                extraRow2 = 1 + tableRows1 + 2;
                XWPFTableRow eRow3 = table2.GetRow(extraRow2);
                NpoiTableExt.SetRowAlignment(table2, extraRow2, ParagraphAlignment.CENTER);
                eRow3.GetCell(0).SetText("执行标准");
                NpoiTableExt.MergeHorizontal(table2, extraRow2, 1, columns2 - 1);
                // The empty-string fallback applies only when ruleCode is null.
                text = ruleCode??"";
                eRow3.GetCell(1).SetText(text);

                // 签名行（一行，字号12磅）
                doc.CreateParagraph(); // 空一行
                // The signature line is a centered 12 pt paragraph with zero spacing before and
                // after. Its test date comes from dtpTest in yyyy年MM月dd日 form.
                XWPFParagraph sigPara = doc.CreateParagraph();
                sigPara.Alignment = ParagraphAlignment.CENTER;
                sigPara.SpacingAfter = 0;
                sigPara.SpacingBefore = 0;
                XWPFRun sigRun = sigPara.CreateRun();
                sigRun.SetText($"检测：________ 见证人：________ 审核：________ 检测日期：{dtpTest.Value:yyyy年MM月dd日}");
                sigRun.FontSize = 12;

                // The page break sits inside the loop, so it follows every record, including the
                // last one.
                doc.CreateParagraph().CreateRun().AddBreak(BreakType.PAGE);
            }

            // FileMode.Create replaces any existing file at savePath. The using block disposes the
            // stream before doc.Close runs.
            using (FileStream fs = new FileStream(savePath, FileMode.Create))
            {
                doc.Write(fs);
            }
            doc.Close();
        }
        /// <summary>
        /// Writes a single sheet with one header row and then one row per selected index, in list
        /// order. Numbers are stored as numeric cells and rounded only by their display formats, so
        /// the full float values stay in the file.
        /// </summary>
        private void ExportExcelReport_HuiZongList(List<int> selIdxList, string savePath)
        {
            // XSSFWorkbook produces the .xlsx format; the sheet is given a fixed name.
            IWorkbook workbook = new XSSFWorkbook();   // 写入 .xlsx (XSSF格式)
            ISheet sheet = workbook.CreateSheet("回弹数据录入");

            // 表头样式：字号10, 加粗
            var headerStyle = workbook.CreateCellStyle();
            // A bold 10 pt font sets header cells apart from data cells, which keep the workbook's
            // default font.
            var headerFont = workbook.CreateFont();
            headerFont.IsBold = true;
            headerFont.FontHeightInPoints = 10;
            headerStyle.SetFont(headerFont);
            headerStyle.Alignment = HorizontalAlignment.Center;
            headerStyle.VerticalAlignment = VerticalAlignment.Center;
            headerStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            headerStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            headerStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            headerStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;

            // Thin borders on all four sides of both header and data cells give every written cell
            // a full grid.
            var dataStyle = workbook.CreateCellStyle();
            dataStyle.Alignment = HorizontalAlignment.Center;
            dataStyle.VerticalAlignment = VerticalAlignment.Center;
            dataStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            dataStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            dataStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            dataStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;

            var stdDevStyle = workbook.CreateCellStyle();
            // CloneStyleFrom copies alignment and borders, so the deviation cells look like data
            // cells apart from their two-decimal format.
            stdDevStyle.CloneStyleFrom(dataStyle);
            stdDevStyle.DataFormat = workbook.CreateDataFormat().GetFormat("0.00");
            // The one-decimal columns get their own clone too, so the area count keeps dataStyle.
            var oneDecimalStyle = workbook.CreateCellStyle();
            oneDecimalStyle.CloneStyleFrom(dataStyle);
            oneDecimalStyle.DataFormat = workbook.CreateDataFormat().GetFormat("0.0");

            // ---------- 2. 写表头 ----------
            int r = 0;
            string[] headers = { "构件名称", "测区数", "平均碳化\n(mm)", "最小值\n(Mpa)",
                         "平均值\n(Mpa)", "标准差\n(Mpa)",  "推定值\n(Mpa)" };
            var headerRow = sheet.CreateRow(r++);
            // The header row is 30 points high and each data row is 20 points.
            headerRow.HeightInPoints = 30;
            for (int c = 0; c < headers.Length; c++)
            {
                var cell = headerRow.CreateCell(c);
                cell.SetCellValue(headers[c]);
                cell.CellStyle = headerStyle;
            }

            // ---------- 3. 写数据行 ----------
            foreach (int idx in selIdxList)
            {
                // Every index must be valid for _allRecords, as in the Word export.
                HtResultDef rec = _allRecords[idx];
                htParaDef para = rec.para;
                string gjName = BinStructHelper.SByteToString(para.gjName);
                int ceQuCount = para.ceQu;
                // This is the record-level carbonation average from para.carb.avg, not the
                // per-area values shown in the Word report.
                float avgCarb = para.carb.avg;          // 平均碳化深度
                float minStr = rec.qianDu_min;               // 最小强度
                float avgStr = rec.qianDu_avg;              // 平均强度
                float stdDev = rec.qianDu_delta;              // 标准差
                // Only str is taken from qianDu_value. overMaxMin is not consulted here, so the
                // "<" and ">" markers of the Word report do not appear in this sheet.
                float estimated = rec.qianDu_value.str;        // 推定值

                var dataRow = sheet.CreateRow(r++);
                dataRow.HeightInPoints = 20;
                // 构件名称
                var cell0 = dataRow.CreateCell(0); cell0.SetCellValue(gjName); cell0.CellStyle = dataStyle;
                // 测区数
                var cell1 = dataRow.CreateCell(1); cell1.SetCellValue(ceQuCount); cell1.CellStyle = dataStyle;
                // 平均碳化（保留1位小数）
                var cell2 = dataRow.CreateCell(2); cell2.SetCellValue(avgCarb); cell2.CellStyle = oneDecimalStyle;
                // 最小值
                var cell3 = dataRow.CreateCell(3); cell3.SetCellValue(minStr); cell3.CellStyle = oneDecimalStyle;
                // 平均值
                var cell4 = dataRow.CreateCell(4); cell4.SetCellValue(avgStr); cell4.CellStyle = oneDecimalStyle;
                // 标准差（测区<=1时写"--"，否则保留2位小数）
                var cell5 = dataRow.CreateCell(5);

                // With ceQuCount 1 (or 0) the cell holds the text "--"; from 2 upward it holds the
                // numeric deviation. The text cell keeps dataStyle because the number format would
                // have no effect on a string.
                if (ceQuCount <= 1)
                {
                    cell5.SetCellValue("--");
                    cell5.CellStyle = dataStyle;
                }
                else
                {
                    cell5.SetCellValue(stdDev);
                    cell5.CellStyle = stdDevStyle;
                }
                // 推定值
                var cell6 = dataRow.CreateCell(6); cell6.SetCellValue(estimated); cell6.CellStyle = oneDecimalStyle;
            }

            // ---------- 4. 设置列宽 ----------
            // NPOI 的 SetColumnWidth 单位是"1/256 字符宽度"
            sheet.SetColumnWidth(0, 18 * 256);   // 构件名称 ~18字符
            sheet.SetColumnWidth(1, 8 * 256);    // 测区数
            sheet.SetColumnWidth(2, 10 * 256);   // 平均碳化
            sheet.SetColumnWidth(3, 10 * 256);   // 最小值
            sheet.SetColumnWidth(4, 10 * 256);   // 平均值
            sheet.SetColumnWidth(5, 10 * 256);   // 标准差
            sheet.SetColumnWidth(6, 10 * 256);   // 推定值

            // ---------- 5. 写入文件 ----------
            using (var fs = new FileStream(savePath, FileMode.Create))
            {
                // The workbook is written while the using block still holds the stream, and
                // workbook.Close runs only after the stream has been disposed.
                workbook.Write(fs,false);
            }
            workbook.Close();
        }
    }
}
