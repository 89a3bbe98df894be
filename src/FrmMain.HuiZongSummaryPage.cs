/*
 * Builds one summary page of a rebound-method concrete strength report inside an NPOI Word
 * document. It writes a centered title, a right-aligned page-count line, and then one table on a
 * fixed 51-column grid in which every visible cell is a horizontal merge of a column range. The
 * table rows are filled in order through a shared row cursor: two borderless info rows, a column
 * header row, one row per selected record (padded with dash rows up to ten), and nine footer rows.
 * Record values come from _allRecords by the indexes in selIdxList, and the rule text in the
 * footer comes from a native DLL lookup made per record. A page break closes the page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NPOI.XWPF.UserModel;
using xml = NPOI.OpenXmlFormats.Wordprocessing;
using htParaDef = ReboundAnalyzer.csGlobal.htParaDef;
using ruleDef = ReboundAnalyzer.csGlobal.ruleDef;
using HtResultDef = ReboundAnalyzer.csGlobal.HtResultDef;

namespace ReboundAnalyzer
{
    public partial class FrmMain : Form
    {
        // ================================================================
        // 汇总表生成方法（均值0.1/标准差0.01精度）
        // ================================================================
        private void CreateHuiZongSummaryPage(
            XWPFDocument doc,
            List<int> selIdxList,
            ProjectInfoModel proj,
            PersonAssignModel assign,
            string devModel,
            string devNo,
            string devCheckNo,
            string rateFront,
            string rateBack)
        {
            // ====================== 主标题 ======================
            XWPFParagraph titlePara = doc.CreateParagraph();
            // The title paragraph is centered, bold and set to 20 pt; the empty paragraph created
            // after it serves as vertical spacing before the page line.
            titlePara.Alignment = ParagraphAlignment.CENTER;
            XWPFRun mainTitle = titlePara.CreateRun();
            mainTitle.SetText("回弹法混凝土抗压强度检测报告");
            mainTitle.IsBold = true;
            mainTitle.FontSize = 20;
            doc.CreateParagraph();

            // ====================== 页码行 ======================
            XWPFParagraph pageNoPara = doc.CreateParagraph();
            // The page total is three times the number of selected records; for example, 4
            // selected records give "第1页 共12页". This page always shows page 1.
            pageNoPara.Alignment = ParagraphAlignment.RIGHT;
            XWPFRun pageRun = pageNoPara.CreateRun();
            pageRun.SetText("第1页 共" + (selIdxList.Count * 3).ToString() + "页");
            pageRun.IsBold = false;
            pageRun.FontSize = 8;
            doc.CreateParagraph();

            // ====================== 表格创建 ======================
            int pageWidth = 16838;
            // Widths are in dxa (twentieths of a point). 16838 minus 1800 leaves 15038, which
            // divided among 51 columns gives 294 per column. Integer division drops the remaining
            // 44 dxa.
            int tableMargin = 1800;
            // The row count is three top rows, a data area of at least ten rows, and nine footer
            // rows. For example, 4 records give 3+10+9 = 22 rows, while 15 records give 3+15+9 =
            // 27, so every selected record always has a row.
            int rowCount = 3 + Math.Max(selIdxList.Count, 10) + 9;
            // The 51 grid columns are never shown singly; each logical cell below merges a column
            // range, and the ranges within one row must not overlap.
            int colCount = 51;

            // All rows and columns are created up front, so every later GetRow call only indexes
            // into this fixed table and never appends.
            XWPFTable table = doc.CreateTable(rowCount, colCount);
            NpoiTableExt.SetTableVerticalCenter(table);
            // Turning auto-fit off keeps the explicit equal column widths from being recalculated
            // by the word processor.
            NpoiTableExt.DisableTableAutoFit(table);

            int totalTableWidth = pageWidth - tableMargin;
            int avgColWidth = totalTableWidth / colCount;

            // ====================== 列宽 & 行高 ======================
            // 1. 统一批量设置所有列等宽
            for (int i = 0; i < colCount; i++)
            {
                // Each grid column gets the same width, so a merged cell's width is proportional
                // to how many columns it spans.
                NpoiTableExt.SetColumnWidthDxa(table, i, avgColWidth);
            }

            // 2. 全表格所有行 → 最小行高
            NpoiTableExt.SetAllRowsHeight(table, 339, xml.ST_HeightRule.atLeast);

            // 3. 仅对前两行设置 0.8cm 高度
            NpoiTableExt.SetRowHeightCm(table, 0, 0.8, xml.ST_HeightRule.atLeast); // 第1行
            // The first two rows are raised to 0.8 cm after the all-rows minimum height, because
            // calling SetAllRowsHeight later would overwrite these two values. Both use atLeast,
            // so long text can still grow a row.
            NpoiTableExt.SetRowHeightCm(table, 1, 0.8, xml.ST_HeightRule.atLeast); // 第2行

            // 4. 表格字号
            NpoiTableExt.SetTableFontSize(table, 8);

            // This is the row cursor shared by every section below. Each section reads
            // GetRow(row++), so the row just fetched is at index row - 1, which is why later calls
            // pass row - 1.
            int row = 0;

            // ==============================================
            // 第1行：委托单位 + 委托编号 + 报告日期
            // ==============================================
            XWPFTableRow row1 = table.GetRow(row++);

            // 只针对当前这一行设置对齐
            NpoiTableExt.SetRowAlignment(table, 0, ParagraphAlignment.CENTER);

            // Row layout: label 0–5, value 6–26, label 27–32, value 33–38, label 39–44, value
            // 45–50. Text is written into the first column of each merged range.
            NpoiTableExt.MergeHorizontal(table, 0, 0, 5);
            row1.GetCell(0).SetText("委托单位：");
            NpoiTableExt.MergeHorizontal(table, 0, 6, 26);
            row1.GetCell(6).SetText(proj.EntrustUnit);
            NpoiTableExt.MergeHorizontal(table, 0, 27, 32);
            row1.GetCell(27).SetText("委托编号：");
            NpoiTableExt.MergeHorizontal(table, 0, 33, 38);
            row1.GetCell(33).SetText(proj.EntrustNo);
            NpoiTableExt.MergeHorizontal(table, 0, 39, 44);
            row1.GetCell(39).SetText("报告日期：");
            NpoiTableExt.MergeHorizontal(table, 0, 45, colCount - 1);
            // The report date is the moment this page is generated, whereas the test date in the
            // second row comes from the dtpTest picker.
            row1.GetCell(45).SetText(DateTime.Now.ToString("yyyy-MM-dd"));

            // ==============================================
            // 第2行：工程名称 + 检测时间 + 报告编号
            // ==============================================
            XWPFTableRow row2 = table.GetRow(row++);

            // 只针对当前这一行设置对齐
            NpoiTableExt.SetRowAlignment(table, 1, ParagraphAlignment.CENTER);

            // The second row repeats the first row's column ranges so that the labels line up
            // vertically.
            NpoiTableExt.MergeHorizontal(table, 1, 0, 5);
            row2.GetCell(0).SetText("工程名称：");
            NpoiTableExt.MergeHorizontal(table, 1, 6, 26);
            row2.GetCell(6).SetText(proj.ProjectName);
            NpoiTableExt.MergeHorizontal(table, 1, 27, 32);
            row2.GetCell(27).SetText("检测时间：");
            NpoiTableExt.MergeHorizontal(table, 1, 33, 38);
            // The test date is read from the form's date picker at generation time, not from the
            // project model.
            row2.GetCell(33).SetText(dtpTest.Value.ToString("yyyy-MM-dd"));
            NpoiTableExt.MergeHorizontal(table, 1, 39, 44);
            row2.GetCell(39).SetText("报告编号：");
            NpoiTableExt.MergeHorizontal(table, 1, 45, colCount - 1);
            row2.GetCell(45).SetText(proj.ReportNo);

            // 前两行：隐藏边框
            NpoiTableExt.SetRegionBordersVisible(table, 0, colCount - 1, 0, 1, false);

            // 后续区域：显示边框
            NpoiTableExt.SetRegionBordersVisible(table, 0, colCount - 1, 2, 3, true);

            // ==============================================
            // 表头：序号~强度推定值
            // ==============================================
            XWPFTableRow row3 = table.GetRow(row++);
            // The header column ranges (0–1, 2–5, 6–25, 26–27, 28–29, 30–31, 32–33, 34–36, 37–39,
            // 40–42, 43–50) are repeated exactly in the data rows and padding rows; changing one
            // set without the others misaligns the columns.
            NpoiTableExt.SetRowAlignment(table, 2, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, 2, 0, 1); row3.GetCell(0).SetText("序号");
            NpoiTableExt.MergeHorizontal(table, 2, 2, 5); row3.GetCell(2).SetText("构件编号");
            NpoiTableExt.MergeHorizontal(table, 2, 6, 25); row3.GetCell(6).SetText("构件名称");
            NpoiTableExt.MergeHorizontal(table, 2, 26, 27); row3.GetCell(26).SetText("类别");
            NpoiTableExt.MergeHorizontal(table, 2, 28, 29);
            // Two-line header labels are split on "\n" and drawn at 9 pt, slightly larger than the
            // 8 pt table font.
            NpoiTableExt.SetMultiLineText(row3.GetCell(28), "测区\n数量", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, 2, 30, 31);
            NpoiTableExt.SetMultiLineText(row3.GetCell(30), "设计\n等级", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, 2, 32, 33);
            NpoiTableExt.SetMultiLineText(row3.GetCell(32), "龄期\n(天)", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, 2, 34, 36);
            NpoiTableExt.SetMultiLineText(row3.GetCell(34), "平均值\n(MPa)", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, 2, 37, 39); row3.GetCell(37).SetText("标准差");
            NpoiTableExt.MergeHorizontal(table, 2, 40, 42);
            NpoiTableExt.SetMultiLineText(row3.GetCell(40), "最小值\n(MPa)", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, 2, 43, colCount - 1);
            NpoiTableExt.SetMultiLineText(row3.GetCell(43), "现龄期混凝土\n强度推定值(MPa)", 9, ParagraphAlignment.CENTER);

            // ==============================================
            // 数据行
            // ==============================================
            int index = 1;
            // A one-element buffer filled by the native rule lookup on each record. ruleName and
            // ruleCode are overwritten every iteration, so the footer shows the rule of the last
            // selected record; with an empty selection they remain " ".
            ruleDef[] ruleArray = new ruleDef[1];
            string ruleName = " ";
            string ruleCode = " ";

            // Records are written in selIdxList order. index is the printed sequence number
            // starting at 1, independent of the record index idx.
            foreach (int idx in selIdxList)
            {
                // idx indexes _allRecords directly, so an index outside that list throws here and
                // the page is left half built.
                HtResultDef res = _allRecords[idx];
                htParaDef para = res.para;
                XWPFTableRow dr = table.GetRow(row++);
                NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);

                // These para fields are sbyte buffers that must be converted to managed strings
                // before they can be placed in cells.
                string compNo = BinStructHelper.SByteToString(para.compNo);
                string gjName = BinStructHelper.SByteToString(para.gjName);
                string level = BinStructHelper.SByteToString(para.level);
                // Average, minimum and estimated strength are formatted to one decimal and the
                // standard deviation to two, for example 23.456 → "23.5" and 2.345 → "2.35".
                string qdAvg = res.qianDu_avg.ToString("0.0");
                string delta = res.qianDu_delta.ToString("0.00");
                string qdMin = res.qianDu_min.ToString("0.0");
                string qdVal = res.qianDu_value.str.ToString("0.0");
                string compType = GetCompTypeName(para.type);
                // 规程取值逻辑
                ReboundDll.ht_func_get_rule_dll(para.guiChen, ruleArray);

                // The native call above fills ruleArray[0] for this record's guiChen, and its name
                // and code buffers are converted here.
                ruleName = BinStructHelper.SByteToString(ruleArray[0].RuleName);
                ruleCode = BinStructHelper.SByteToString(ruleArray[0].RuleCode);

                // With overMaxMin -1, minimum and estimate get a "<" prefix (10.2 → "<10.2"), and
                // average and deviation print "---". With 1, the prefix is ">" and the same two
                // fields are blanked. With 2, only average and deviation are blanked. Any other
                // value prints all four numbers as formatted.
                if (res.qianDu_value.overMaxMin == -1) { qdMin = "<" + qdMin; qdAvg = "---"; qdVal = "<" + qdVal; delta = "---"; }
                else if (res.qianDu_value.overMaxMin == 1) { qdMin = ">" + qdMin; qdAvg = "---"; qdVal = ">" + qdVal; delta = "---"; }
                else if (res.qianDu_value.overMaxMin == 2) { qdAvg = "---"; delta = "---"; }

                // Each data row uses the header's column ranges, writing one value into the first
                // column of each merged range.
                NpoiTableExt.MergeHorizontal(table, row - 1, 0, 1); dr.GetCell(0).SetText(index.ToString());
                NpoiTableExt.MergeHorizontal(table, row - 1, 2, 5); dr.GetCell(2).SetText(compNo);
                NpoiTableExt.MergeHorizontal(table, row - 1, 6, 25); dr.GetCell(6).SetText(gjName);
                NpoiTableExt.MergeHorizontal(table, row - 1, 26, 27); dr.GetCell(26).SetText(compType);
                NpoiTableExt.MergeHorizontal(table, row - 1, 28, 29); dr.GetCell(28).SetText(para.ceQu.ToString());
                NpoiTableExt.MergeHorizontal(table, row - 1, 30, 31); dr.GetCell(30).SetText(level);
                // para.date fills the column headed "龄期(天)" and is printed as its plain integer
                // text.
                NpoiTableExt.MergeHorizontal(table, row - 1, 32, 33); dr.GetCell(32).SetText(para.date.ToString());
                NpoiTableExt.MergeHorizontal(table, row - 1, 34, 36); dr.GetCell(34).SetText(qdAvg);
                NpoiTableExt.MergeHorizontal(table, row - 1, 37, 39); dr.GetCell(37).SetText(delta);
                NpoiTableExt.MergeHorizontal(table, row - 1, 40, 42); dr.GetCell(40).SetText(qdMin);
                NpoiTableExt.MergeHorizontal(table, row - 1, 43, colCount - 1); dr.GetCell(43).SetText(qdVal);

                index++;
            }

            // 空行补足
            while (row < rowCount - 9)
            {
                // Padding runs until the cursor reaches the first footer row (rowCount - 9). With
                // 4 records, rows 3–6 hold data and rows 7–12 get dashes; with 12 or more records
                // the loop does not run.
                XWPFTableRow emptyRow = table.GetRow(row++);

                // 只针对当前这一行设置对齐
                NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);

                NpoiTableExt.MergeHorizontal(table, row - 1, 0, 1); emptyRow.GetCell(0).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 2, 5); emptyRow.GetCell(2).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 6, 25); emptyRow.GetCell(6).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 26, 27); emptyRow.GetCell(26).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 28, 29); emptyRow.GetCell(28).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 30, 31); emptyRow.GetCell(30).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 32, 33); emptyRow.GetCell(32).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 34, 36); emptyRow.GetCell(34).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 37, 39); emptyRow.GetCell(37).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 40, 42); emptyRow.GetCell(40).SetText("—");
                NpoiTableExt.MergeHorizontal(table, row - 1, 43, colCount - 1); emptyRow.GetCell(43).SetText("—");
            }

            // ==============================================
            // 底部信息行
            // ==============================================
            XWPFTableRow bottomRow1 = table.GetRow(row++);
            // At this point the cursor equals rowCount - 9, so the nine footer rows take exactly
            // the remaining rows. Adding or removing a footer row requires changing the 9 in
            // rowCount and in the padding condition.
            NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);
            // Footer rows use their own layout (0–5, 6–25, 26–32, 33–39, 40–45, 46–50), which
            // differs from the data columns. The evaluation method text is fixed.
            NpoiTableExt.MergeHorizontal(table, row - 1, 0, 5); bottomRow1.GetCell(0).SetText("设计单位");
            NpoiTableExt.MergeHorizontal(table, row - 1, 6, 25); bottomRow1.GetCell(6).SetText(proj.DesignUnit);
            NpoiTableExt.MergeHorizontal(table, row - 1, 26, 32); bottomRow1.GetCell(26).SetText("评定方式");
            NpoiTableExt.MergeHorizontal(table, row - 1, 33, 39); bottomRow1.GetCell(33).SetText("回弹法");
            NpoiTableExt.MergeHorizontal(table, row - 1, 40, 45); bottomRow1.GetCell(40).SetText("仪器型号");
            NpoiTableExt.MergeHorizontal(table, row - 1, 46, colCount - 1); bottomRow1.GetCell(46).SetText(devModel);

            XWPFTableRow bottomRow2 = table.GetRow(row++);
            NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, row - 1, 0, 5); bottomRow2.GetCell(0).SetText("施工单位");
            NpoiTableExt.MergeHorizontal(table, row - 1, 6, 25); bottomRow2.GetCell(6).SetText(proj.ConstructUnit);
            NpoiTableExt.MergeHorizontal(table, row - 1, 26, 32); bottomRow2.GetCell(26).SetText("输送方式");
            // The delivery method is always printed as "泵送", regardless of any record or project
            // value.
            NpoiTableExt.MergeHorizontal(table, row - 1, 33, 39); bottomRow2.GetCell(33).SetText("泵送");
            NpoiTableExt.MergeHorizontal(table, row - 1, 40, 45); bottomRow2.GetCell(40).SetText("仪器编号");
            NpoiTableExt.MergeHorizontal(table, row - 1, 46, colCount - 1); bottomRow2.GetCell(46).SetText(devNo);

            XWPFTableRow bottomRow3 = table.GetRow(row++);
            NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, row - 1, 0, 5); bottomRow3.GetCell(0).SetText("监理单位");
            NpoiTableExt.MergeHorizontal(table, row - 1, 6, 25); bottomRow3.GetCell(6).SetText(proj.SuperviseUnit);
            NpoiTableExt.MergeHorizontal(table, row - 1, 26, 32); bottomRow3.GetCell(26).SetText("检测原因");
            NpoiTableExt.MergeHorizontal(table, row - 1, 33, 39); bottomRow3.GetCell(33).SetText(proj.TestReason);
            NpoiTableExt.MergeHorizontal(table, row - 1, 40, 45); bottomRow3.GetCell(40).SetText("率定值(前/后)");
            // The calibration values before and after are joined with a slash exactly as passed
            // in, for example "80" and "81" give "80/81".
            NpoiTableExt.MergeHorizontal(table, row - 1, 46, colCount - 1); bottomRow3.GetCell(46).SetText($"{rateFront}/{rateBack}");

            XWPFTableRow bottomRow4 = table.GetRow(row++);
            NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, row - 1, 0, 5); bottomRow4.GetCell(0).SetText("监督单位");
            NpoiTableExt.MergeHorizontal(table, row - 1, 6, 25); bottomRow4.GetCell(6).SetText(proj.AdminUnit);
            NpoiTableExt.MergeHorizontal(table, row - 1, 26, 32); bottomRow4.GetCell(26).SetText("检测环境");
            // Temperature and humidity are printed from the project model with fixed units, for
            // example 20 and 65 give "20°C 65%".
            NpoiTableExt.MergeHorizontal(table, row - 1, 33, 39); bottomRow4.GetCell(33).SetText($"{proj.EnvTemp}°C {proj.EnvHumidity}%");
            NpoiTableExt.MergeHorizontal(table, row - 1, 40, 45); bottomRow4.GetCell(40).SetText("检定证号");
            NpoiTableExt.MergeHorizontal(table, row - 1, 46, colCount - 1); bottomRow4.GetCell(46).SetText(devCheckNo);

            XWPFTableRow bottomRow5 = table.GetRow(row++);

            // 只针对当前这一行设置对齐
            NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);

            NpoiTableExt.MergeHorizontal(table, row - 1, 0, 5);
            // This row has only four cells; its value cells (6–25 and 33–50) are written as empty
            // strings.
            NpoiTableExt.SetMultiLineText(bottomRow5.GetCell(0), "混凝土\n生产单位", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, row - 1, 6, 25); bottomRow5.GetCell(6).SetText("");
            NpoiTableExt.MergeHorizontal(table, row - 1, 26, 32);
            NpoiTableExt.SetMultiLineText(bottomRow5.GetCell(26), "回弹仪\n生产厂家", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, row - 1, 33, colCount - 1); bottomRow5.GetCell(33).SetText("");

            XWPFTableRow bottomRow6 = table.GetRow(row++);
            NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, row - 1, 0, 5);
            bottomRow6.GetCell(0).SetText("检测依据");
            NpoiTableExt.MergeHorizontal(table, row - 1, 6, colCount - 1);
            // The rule name and code from the last record processed in the data loop are joined by
            // two spaces across the merged columns 6–50.
            bottomRow6.GetCell(6).SetText(ruleName + "  " + ruleCode);

            XWPFTableRow bottomRow7 = table.GetRow(row++);

            // 只针对当前这一行设置对齐
            NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);

            NpoiTableExt.MergeHorizontal(table, row - 1, 0, 5); bottomRow7.GetCell(0).SetText("报告说明");
            // The fixed statement spans columns 6–50, so it has the full remaining width for
            // wrapping.
            NpoiTableExt.MergeHorizontal(table, row - 1, 6, colCount - 1); bottomRow7.GetCell(6).SetText("本报告（含复印件）无检测单位'检验报告专用章'无效，报告涂改无效。");

            XWPFTableRow bottomRow8 = table.GetRow(row++);
            NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);
            // The signature rows use a third layout (0–4, 5–12, 13–17, 18–25, 26–30, 31–38, 39–46,
            // 47–50). Names come from the assignment model, and the testing unit goes in the last
            // range.
            NpoiTableExt.MergeHorizontal(table, row - 1, 0, 4); bottomRow8.GetCell(0).SetText("主  检:");
            NpoiTableExt.MergeHorizontal(table, row - 1, 5, 12); bottomRow8.GetCell(5).SetText(assign.TestPerson1);
            NpoiTableExt.MergeHorizontal(table, row - 1, 13, 17); bottomRow8.GetCell(13).SetText("审  核:");
            NpoiTableExt.MergeHorizontal(table, row - 1, 18, 25); bottomRow8.GetCell(18).SetText(assign.AuditPerson);
            NpoiTableExt.MergeHorizontal(table, row - 1, 26, 30); bottomRow8.GetCell(26).SetText("批  准：");
            NpoiTableExt.MergeHorizontal(table, row - 1, 31, 38); bottomRow8.GetCell(31).SetText(assign.ApprovePerson);
            NpoiTableExt.MergeHorizontal(table, row - 1, 39, 46); bottomRow8.GetCell(39).SetText("检测单位（盖章）：");
            NpoiTableExt.MergeHorizontal(table, row - 1, 47, colCount - 1); bottomRow8.GetCell(47).SetText(proj.DetectUnit);

            XWPFTableRow bottomRow9 = table.GetRow(row++);
            NpoiTableExt.SetRowAlignment(table, row - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, row - 1, 0, 4); bottomRow9.GetCell(0).SetText("上岗证号:");
            // The certificate, phone and address value cells are filled with a single space rather
            // than data.
            NpoiTableExt.MergeHorizontal(table, row - 1, 5, 12); bottomRow9.GetCell(5).SetText(" ");
            NpoiTableExt.MergeHorizontal(table, row - 1, 13, 17); bottomRow9.GetCell(13).SetText("联系电话:");
            NpoiTableExt.MergeHorizontal(table, row - 1, 18, 25); bottomRow9.GetCell(18).SetText(" ");
            NpoiTableExt.MergeHorizontal(table, row - 1, 26, 30); bottomRow9.GetCell(26).SetText("单位地址：");
            // After this last row, the page break paragraph that follows makes the next content
            // start on a new page.
            NpoiTableExt.MergeHorizontal(table, row - 1, 31, colCount - 1); bottomRow9.GetCell(31).SetText(" ");

            // 换页
            doc.CreateParagraph().CreateRun().AddBreak(BreakType.PAGE);
        }
    }
}
