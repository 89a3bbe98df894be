/*
 * Builds a landscape Word document with one rebound-hammer concrete strength record for each
 * selected result, and writes it to a file. For each index, the code takes the record from
 * _allRecords, fetches its test rule through ReboundDll, and lays out a 26-column table with
 * NpoiTableExt helpers. The table has six header rows, one row per test area (at least ten), and
 * three summary rows. Header values come from the current project data and from form controls such
 * as the pump checkbox, the date pickers, the device text and the surface combo boxes. Readings
 * and strengths come from the record itself. Page breaks separate the records, and the file is
 * only written after the loop has finished.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;

namespace ReboundAnalyzer
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region 模板二
        /// <summary>
        /// Each entry of selIdxList is an index into _allRecords, and each produces one record
        /// section in list order. An empty list still writes a file that holds only the page setup.
        /// The file at savePath is created or replaced.
        /// </summary>
        private void ExportWord2Report_SelteTra(List<int> selIdxList, string savePath)
        {
            // 1. 创建Word文档对象
            XWPFDocument doc = new XWPFDocument();
            // The section properties added to the body set the page size for the document. Sizes
            // are in twentieths of a point, so putting the larger value in w together with the
            // landscape flag makes the sheet wider than it is tall.
            CT_SectPr ctSectPr = doc.Document.body.AddNewSectPr();
            CT_PageSz ctPageSz = new CT_PageSz();
            ctPageSz.orient = ST_PageOrientation.landscape;
            ctPageSz.w = 16838ul; // 297mm
            ctPageSz.h = 11906ul; // 210mm
            ctSectPr.pgSz = ctPageSz;

            // 2. 获取项目/人员数据
            ProjectInfoModel proj = GlobalProjectData.CurrentProject;
            PersonAssignModel assign = GlobalPersonData.CurrentAssign;

            // 3. 遍历选中构件生成报表
            foreach (int selIdx in selIdxList)
            {
                // 获取构件信息
                csGlobal.HtResultDef rs = _allRecords[selIdx];
                csGlobal.htParaDef para = rs.para;
                // Names stored as signed byte arrays in the record are turned into strings with
                // BinStructHelper.SByteToString before they reach a cell.
                string member = BinStructHelper.SByteToString(para.gjName);
                csGlobal.ruleDef[] gjRule = new csGlobal.ruleDef[1];
                // The native call fills the one-element gjRule array for this record's guiChen, so
                // the array must exist before the call. The rule code from it fills the 检测依据 cell
                // in row 1.
                ReboundDll.ht_func_get_rule_dll(rs.para.guiChen, gjRule);
                string ruleName = BinStructHelper.SByteToString(gjRule[0].RuleName);
                string ruleCode = BinStructHelper.SByteToString(gjRule[0].RuleCode);

                // 4. 添加检测记录
                // 4.1 主标题
                XWPFParagraph paraHeader = doc.CreateParagraph();
                paraHeader.Alignment = ParagraphAlignment.CENTER;
                XWPFRun runHeader = paraHeader.CreateRun();
                runHeader.SetText("回弹法检测混凝土抗压强度记录");
                runHeader.IsBold = true;
                runHeader.FontSize = 24;


                // 空行
                doc.CreateParagraph();
                // 4.2 创建表格
                int rowCount = 9;  // 总行数
                int colCount = 26;// 总列数
                                  // ========== 计算报表总行数 ==========
                int fixedRowCount = 9; // 表头6行 + 底部汇总3行
                int actualMeasureCount = para.ceQu; // 实际检测测区数量
                // Example: ceQu 12 gives 12 data rows and 21 table rows in all. ceQu 5, 0 or a
                // negative value still gives 10 data rows (19 table rows), and the unused rows are
                // filled with dashes further down.
                int dataRowCount = actualMeasureCount >= 10 ? actualMeasureCount : 10; // 数据行至少10行
                rowCount = fixedRowCount + dataRowCount; // 总行数=固定行+数据行
                XWPFTable table = doc.CreateTable(rowCount, colCount);
                table.Width = 100; // 100%宽度
                // Of the 26 widths, 23 stay at 3846. Columns 0, 24 and 25 (the area number and the
                // two strength columns) are widened to 5000, for a total of 103458 units.
                int[] columnWidths = new int[26];
                for (int i = 0; i < 26; i++)
                {
                    columnWidths[i] = 3846;
                }
                columnWidths[0] = 5000;
                columnWidths[24] = 5000;
                columnWidths[25] = 5000;
                NpoiTableExt.SetColumnWidths(table, columnWidths);
                NpoiTableExt.SetTableFontSize(table, 9);
                // 填充表格内容
                // 行0 委托单位
                XWPFTableRow row0 = table.GetRow(0);
                NpoiTableExt.SetRowAlignment(table, 0, ParagraphAlignment.CENTER);
                // Rows 0 to 2 share one layout: a label over columns 0–2, a value over 3–11, a
                // second label over 12–16, a value over 17–18, a third label over 19–21, and a
                // value from 22 to the last column (25). Text always goes into the first cell of
                // each merged range.
                NpoiTableExt.MergeHorizontal(table, 0, 0, 2);
                row0.GetCell(0).SetText("委托单位");
                NpoiTableExt.MergeHorizontal(table, 0, 3, 11);
                row0.GetCell(3).SetText(proj.EntrustUnit);
                NpoiTableExt.MergeHorizontal(table, 0, 12, 16);
                row0.GetCell(12).SetText("混凝土品种");
                NpoiTableExt.MergeHorizontal(table, 0, 17, 18);
                // The concrete type cell depends only on the pump checkbox: checked prints 泵送,
                // unchecked prints 非泵送.
                string pumpType = chkPump.Checked ? "泵送" : "非泵送";
                row0.GetCell(17).SetText(pumpType);
                NpoiTableExt.MergeHorizontal(table, 0, 19, 21);
                row0.GetCell(19).SetText("检测日期");
                NpoiTableExt.MergeHorizontal(table, 0, 22, colCount - 1);
                // The yyyy年MM月dd日 pattern pads month and day to two digits. The cast date in row 1
                // uses the same pattern through ToString.
                row0.GetCell(22).SetText(string.Format("{0:yyyy年MM月dd日}", dtpTest.Value));

                // 行1 工程名称
                XWPFTableRow row1 = table.GetRow(1);
                NpoiTableExt.SetRowAlignment(table, 1, ParagraphAlignment.CENTER);
                NpoiTableExt.MergeHorizontal(table, 1, 0, 2);
                row1.GetCell(0).SetText("工程名称");
                NpoiTableExt.MergeHorizontal(table, 1, 3, 11);
                row1.GetCell(3).SetText(proj.ProjectName);
                NpoiTableExt.MergeHorizontal(table, 1, 12, 16);
                row1.GetCell(12).SetText("施工日期");
                NpoiTableExt.MergeHorizontal(table, 1, 17, 18);
                row1.GetCell(17).SetText(dtpCast.Value.ToString("yyyy年MM月dd日"));
                NpoiTableExt.MergeHorizontal(table, 1, 19, 21);
                row1.GetCell(19).SetText("检测依据");
                NpoiTableExt.MergeHorizontal(table, 1, 22, colCount - 1);
                row1.GetCell(22).SetText(ruleCode);
                NpoiTableExt.SetTableFontSize(table, 9);

                // 行2 构件名称
                XWPFTableRow row2 = table.GetRow(2);
                NpoiTableExt.SetRowAlignment(table, 2, ParagraphAlignment.CENTER);
                NpoiTableExt.MergeHorizontal(table, 2, 0, 2);
                row2.GetCell(0).SetText("构件名称");
                NpoiTableExt.MergeHorizontal(table, 2, 3, 11);
                row2.GetCell(3).SetText(member);
                NpoiTableExt.MergeHorizontal(table, 2, 12, 16);
                row2.GetCell(12).SetText("龄期(天)");
                NpoiTableExt.MergeHorizontal(table, 2, 17, 18);
                // para.date is printed with its default ToString under the 龄期(天) label, with no
                // unit or formatting added.
                row2.GetCell(17).SetText(para.date.ToString());
                NpoiTableExt.MergeHorizontal(table, 2, 19, 21);
                row2.GetCell(19).SetText("仪器设备");
                NpoiTableExt.MergeHorizontal(table, 2, 22, colCount - 1);
                // The device cell joins the model text and the device number in parentheses, then
                // appends a fixed carbonation gauge description.
                row2.GetCell(22).SetText(txtDevModel.Text + "(" + txtDevNo.Text + ")，C数字碳化深度检测仪(C1000)");
                NpoiTableExt.SetTableFontSize(table, 9);

                // 行3 强度等级
                XWPFTableRow row3 = table.GetRow(3);
                NpoiTableExt.SetRowAlignment(table, 3, ParagraphAlignment.CENTER);
                NpoiTableExt.MergeHorizontal(table, 3, 0, 2);
                row3.GetCell(0).SetText("强度等级");
                NpoiTableExt.MergeHorizontal(table, 3, 3, 11);
                row3.GetCell(3).SetText(BinStructHelper.SByteToString(para.level));
                NpoiTableExt.MergeHorizontal(table, 3, 12, 16);
                row3.GetCell(12).SetText("检测状态");
                NpoiTableExt.MergeHorizontal(table, 3, 17, 18);
                row3.GetCell(17).SetText("自动采集");
                NpoiTableExt.MergeHorizontal(table, 3, 19, 21);
                row3.GetCell(19).SetText("样品状态");
                // Row 3 merges only columns 22–23 for the sample state. Columns 24 and 25 stay
                // single so they can hold the temperature label and value; an EnvTemp of 20 prints
                // as 20℃.
                NpoiTableExt.MergeHorizontal(table, 3, 22, 23);
                row3.GetCell(22).SetText("可检");
                row3.GetCell(24).SetText("环境温度");
                row3.GetCell(25).SetText(string.Format("{0}℃", proj.EnvTemp));
                NpoiTableExt.SetTableFontSize(table, 9);

                // 行4 检测表头
                XWPFTableRow row4 = table.GetRow(4);
                NpoiTableExt.SetRowAlignment(table, 4, ParagraphAlignment.CENTER);
                // Columns 0, 17, 18, 19, 24 and 25 span header rows 4 and 5 vertically. Columns
                // 1–16 (readings) and 20–23 (carbonation) get a merged caption in row 4 and
                // separate sub-labels in row 5.
                NpoiTableExt.MergeVertical(table, 4, 5, 0);
                row4.GetCell(0).SetText("测区");
                NpoiTableExt.MergeHorizontal(table, 4, 1, 16);
                row4.GetCell(1).SetText("回弹值 Ri");
                NpoiTableExt.MergeVertical(table, 4, 5, 17);
                row4.GetCell(17).SetText("平均回弹值Rm");
                NpoiTableExt.MergeVertical(table, 4, 5, 18);
                row4.GetCell(18).SetText("角度修正后");
                NpoiTableExt.MergeVertical(table, 4, 5, 19);
                row4.GetCell(19).SetText("浇筑面修正后");
                NpoiTableExt.MergeHorizontal(table, 4, 20, 23);
                row4.GetCell(20).SetText("碳化深度值di(mm)");
                NpoiTableExt.MergeVertical(table, 4, 5, 24);
                // Long captions in the header are given 7pt so they fit the narrow cells.
                NpoiTableExt.SetCellFontSize(table.GetRow(4).GetCell(24), 7);
                row4.GetCell(24).SetText("测区混凝土抗压强度换算值fccu,i(MPa)");
                NpoiTableExt.MergeVertical(table, 4, 5, 25);
                row4.GetCell(25).SetText("泵送砼修正后测区砼强度换算值(MPa)");
                NpoiTableExt.SetTableFontSize(table, 9);

                NpoiTableExt.SetCellFontSize(row4.GetCell(17), 7);
                NpoiTableExt.SetCellFontSize(row4.GetCell(18), 7);
                NpoiTableExt.SetCellFontSize(row4.GetCell(19), 7);
                NpoiTableExt.SetCellFontSize(row4.GetCell(20), 7);
                NpoiTableExt.SetCellFontSize(row4.GetCell(24), 7);
                NpoiTableExt.SetCellFontSize(row4.GetCell(25), 7);

                // 行5 测点编号行
                XWPFTableRow row5 = table.GetRow(5);
                NpoiTableExt.SetRowAlignment(table, 5, ParagraphAlignment.CENTER);
                string[] nums = new string[] { "01 ", "02 ", "03 ", "04 ", "05 ", "06 ", "07 ", "08 ", "09 ", "10 ", "11 ", "12 ", "13 ", "14 ", "15 ", "16 " };
                // One two-digit label is written per reading column, starting at column 1. nums
                // has 16 entries, which matches columns 1–16 under the merged Ri caption.
                for (int i = 0; i < csGlobal.GlobalConst.REBOUND_PER_AREA; i++)
                {
                    int colIdx = 1 + i;
                    row5.GetCell(colIdx).SetText(nums[i]);
                }
                // Carbonation columns 20–22 carry the three depth readings, and column 23 carries
                // their average.
                string[] carbSeq = new string[] { "01 ", "02 ", "03 ", "平均" };
                for (int c = 0; c < 4; c++)
                {
                    int colIdx = 20 + c;
                    row5.GetCell(colIdx).SetText(carbSeq[c]);
                }
                // ceQuStr and ceQuStrP are declared outside the area loop and reassigned for every
                // filled area.
                int tableCeQu = para.ceQu;
                string ceQuStr = " ";
                string ceQuStrP = " ";

                for (int m = 0; m < dataRowCount; m++)
                {
                    // Data rows start at table row 6, right after the two-row column header. Area
                    // numbers start at 1, so m = 0 writes "1".
                    int rowIdx = 6 + m;
                    XWPFTableRow tableRow = table.GetRow(rowIdx);
                    NpoiTableExt.SetRowAlignment(table, rowIdx, ParagraphAlignment.CENTER);
                    tableRow.GetCell(0).SetText((m + 1).ToString()); // 测区编号
                    // rs.cq stores readings flat, area after area, at a fixed stride of
                    // REBOUND_PER_AREA. Area m therefore begins at m times that count, whatever
                    // pnt is. Only the first pnt values of each block are printed; the rest show
                    // "--".
                    int cqStart = m * csGlobal.GlobalConst.REBOUND_PER_AREA;
                    int cqMax = rs.para.pnt;

                    // Areas below ceQu get their measured data. The padding rows added to reach
                    // the minimum of ten fall into the else branch.
                    if (m < tableCeQu)
                    {
                        // 填充回弹值
                        for (int i = 0; i < csGlobal.GlobalConst.REBOUND_PER_AREA; i++)
                        {
                            if (i < cqMax)
                            {
                                int val = rs.cq[cqStart + i];
                                tableRow.GetCell(1 + i).SetText(val.ToString());
                            }
                            else
                            {
                                tableRow.GetCell(1 + i).SetText("--");
                            }
                        }

                        // 填充计算结果
                        float calcResult = rs.cq_avg[m];
                        // Columns 17–19 show a running total: the area average, then that value
                        // plus the angle correction, then plus the surface correction. For
                        // example, 35.2 with corrections of -1.3 and 0.5 prints 35.2, 33.9 and
                        // 34.4.
                        tableRow.GetCell(17).SetText(calcResult.ToString("0.0")); // 平均值
                        calcResult += rs.angle_corr[m];
                        tableRow.GetCell(18).SetText(calcResult.ToString("0.0")); // 角度修正
                        calcResult += rs.surface_corr[m];
                        tableRow.GetCell(19).SetText(calcResult.ToString("0.0")); // 表面修正

                        // 碳化深度
                        csGlobal.carbonOneDef carbArea = para.carb.Area[m];
                        // The three depth readings and their average come from the matching entry
                        // in para.carb.Area, each printed with one decimal.
                        tableRow.GetCell(20).SetText(carbArea.c[0].ToString("0.0"));
                        tableRow.GetCell(21).SetText(carbArea.c[1].ToString("0.0"));
                        tableRow.GetCell(22).SetText(carbArea.c[2].ToString("0.0"));
                        tableRow.GetCell(23).SetText(carbArea.avg.ToString("0.0"));

                        // 抗压强度
                        calcResult = rs.pumped_corr + rs.qianDu_value.str;
                        // Each area's own overMaxMin code chooses the prefix. A code of -1 writes
                        // " < " before the value, 1 writes "> ", and 2 or any other code writes
                        // the bare value with one decimal. The same text goes into both strength
                        // columns.
                        if (rs.qianDu_Area[m].overMaxMin == -1)
                        {
                            ceQuStr = string.Format(" < {0:0.0}", rs.qianDu_Area[m].str);
                            ceQuStrP = string.Format(" < {0:0.0}", rs.qianDu_Area[m].str);
                        }
                        else if (rs.qianDu_Area[m].overMaxMin == 1)
                        {
                            ceQuStr = string.Format("> {0:0.0}", rs.qianDu_Area[m].str);
                            ceQuStrP = string.Format("> {0:0.0}", rs.qianDu_Area[m].str);

                        }
                        else if (rs.qianDu_Area[m].overMaxMin == 2)
                        {
                            ceQuStr = string.Format("{0:0.0}", rs.qianDu_Area[m].str);
                            ceQuStrP = string.Format("{0:0.0}", rs.qianDu_Area[m].str);
                        }
                        else
                        {
                            ceQuStr = string.Format("{0:0.0}", rs.qianDu_Area[m].str);
                            ceQuStrP = string.Format("{0:0.0}", rs.qianDu_Area[m].str);
                        }
                        tableRow.GetCell(24).SetText(ceQuStr);
                        tableRow.GetCell(25).SetText(ceQuStrP);
                    }
                    else
                    {
                        // 空测区填充
                        for (int i = 0; i < csGlobal.GlobalConst.REBOUND_PER_AREA; i++)
                        {
                            // Padding rows get "--" in the reading columns and "---" in the nine
                            // result columns, so the table keeps its minimum height.
                            tableRow.GetCell(1 + i).SetText("--");
                        }
                        tableRow.GetCell(17).SetText("---");
                        tableRow.GetCell(18).SetText("---");
                        tableRow.GetCell(19).SetText("---");
                        tableRow.GetCell(20).SetText("---");
                        tableRow.GetCell(21).SetText("---");
                        tableRow.GetCell(22).SetText("---");
                        tableRow.GetCell(23).SetText("---");
                        tableRow.GetCell(24).SetText("---");
                        tableRow.GetCell(25).SetText("---");
                    }
                }
                NpoiTableExt.SetTableFontSize(table, 9);

                // The three summary rows use the last rows allocated through fixedRowCount, and
                // idxRow advances by one for each. With ten data rows, they are rows 16, 17 and
                // 18.
                int idxRow = 6 + dataRowCount;
                // 底部汇总行（强度、修正等）
                XWPFTableRow rowF = table.GetRow(idxRow);
                NpoiTableExt.SetRowAlignment(table, idxRow, ParagraphAlignment.CENTER);
                // The summary rows share one layout: a label over columns 0–3, a value over 4–16,
                // a second label over 17–19, a value over 20–23, and unmerged columns 24 and 25
                // for a third label and value.
                NpoiTableExt.MergeHorizontal(table, idxRow, 0, 3);
                rowF.GetCell(0).SetText("测试面状况");
                NpoiTableExt.MergeHorizontal(table, idxRow, 4, 16);
                string side = cbxSide.Text;
                string dryWet = cbxDryWet.Text;
                string smooth = cbxSmooth.Text;
                // This produces text like "side ( dry、smooth )" from the three combo boxes.
                string sideStatus = side + " ( " + dryWet + "、" + smooth + " )";
                rowF.GetCell(4).SetText(sideStatus);
                NpoiTableExt.MergeHorizontal(table, idxRow, 17, 19);
                rowF.GetCell(17).SetText("测区砼抗压强度换算值平均值mfccu(MPa)");
                NpoiTableExt.MergeHorizontal(table, idxRow, 20, 23);
                string minText = " ";
                string avgText = " ";
                string estText = " ";
                string deltaText = " ";
                // Here -1 prints "<", 1 prints ">", and 2 prints plain numbers. In all three cases
                // the mean and the standard deviation show "---", and only other codes fill them.
                // The deviation keeps two decimals.
                if (rs.qianDu_value.overMaxMin == -1)
                {
                    // The prefixes here come from the record-wide qianDu_value code. They are
                    // independent of the per-area codes used in the table body.
                    minText = "<" + rs.qianDu_min.ToString("0.0");
                    avgText = "---";
                    estText = "<" + rs.qianDu_value.str.ToString("0.0");
                    deltaText = "---";
                }
                else if (rs.qianDu_value.overMaxMin == 1)
                {
                    minText = ">" + rs.qianDu_min.ToString("0.0");
                    avgText = "---";
                    estText = ">" + rs.qianDu_value.str.ToString("0.0");
                    deltaText = "---";
                }
                else if (rs.qianDu_value.overMaxMin == 2)
                {
                    minText = rs.qianDu_min.ToString("0.0");
                    avgText = "---";
                    estText = rs.qianDu_value.str.ToString("0.0");
                    deltaText = "---";
                }
                else
                {
                    minText = rs.qianDu_min.ToString("0.0");
                    avgText = rs.qianDu_avg.ToString("0.0");
                    estText = rs.qianDu_value.str.ToString("0.0");
                    deltaText = rs.qianDu_delta.ToString("0.00");
                }
                // The mean goes into the merged 20–23 range of this row. The standard deviation
                // goes into the same range of the next row.
                rowF.GetCell(20).SetText(avgText);
                rowF.GetCell(24).SetText("测区砼抗压强度最小值fccu,min(MPa)");
                rowF.GetCell(25).SetText(minText);
                NpoiTableExt.SetTableFontSize(table, 9);

                idxRow++;
                XWPFTableRow rowDegree = table.GetRow(idxRow);
                NpoiTableExt.SetRowAlignment(table, idxRow, ParagraphAlignment.CENTER);
                NpoiTableExt.MergeHorizontal(table, idxRow, 0, 3);
                rowDegree.GetCell(0).SetText("测试角度");
                NpoiTableExt.MergeHorizontal(table, idxRow, 4, 16);
                // The angle is the direction combo box text followed by a degree sign.
                rowDegree.GetCell(4).SetText(cbxDir.Text + "°");
                NpoiTableExt.MergeHorizontal(table, idxRow, 17, 19);
                rowDegree.GetCell(17).SetText("测区砼抗压强度换算值标准差Sfccu(MPa)");
                NpoiTableExt.MergeHorizontal(table, idxRow, 20, 23);
                rowDegree.GetCell(20).SetText(deltaText);
                rowDegree.GetCell(24).SetText("现龄期混凝土强度推定值fcu,e(MPa)");
                // The strength estimate sits in column 25 of the angle row, one row below the
                // minimum strength.
                rowDegree.GetCell(25).SetText(estText);
                NpoiTableExt.SetTableFontSize(table, 9);

                idxRow++;
                XWPFTableRow rowDevice = table.GetRow(idxRow);
                NpoiTableExt.SetRowAlignment(table, idxRow, ParagraphAlignment.CENTER);
                NpoiTableExt.MergeHorizontal(table, idxRow, 0, 3);
                rowDevice.GetCell(0).SetText("仪器状态");
                // The instrument state line spans columns 4 through 25.
                NpoiTableExt.MergeHorizontal(table, idxRow, 4, colCount - 1);
                float rateFront = 80;
                float rateBack = 80;
                float.TryParse(cbxRateFront.Text, out rateFront);
                float.TryParse(cbxRateBack.Text, out rateBack);
                // A calibration reading counts as 正常 only when it lies strictly between 77 and 83.
                // So 80 or 82.9 pass, while 77 or 83 print 异常.
                string frontState = rateFront > 77 && rateFront < 83 ? "正常" : "异常";
                string backState = rateBack > 77 && rateBack < 83 ? "正常" : "异常";
                rowDevice.GetCell(4).SetText("检测前：" + frontState + " 检测后：" + backState);
                NpoiTableExt.SetTableFontSize(table, 9);
                // 5. 空行
                doc.CreateParagraph();
                // 签名行
                XWPFParagraph signPara = doc.CreateParagraph();
                signPara.Alignment = ParagraphAlignment.CENTER;
                signPara.SpacingAfter = 0;
                signPara.SpacingBefore = 0;
                XWPFRun signRun = signPara.CreateRun();
                // Runs of spaces place the review and tester labels apart on a centered line,
                // leaving room for handwritten signatures.
                signRun.SetText("          审核：                                             检测：                ");
                signRun.FontSize = 12;

                // 分页符
                XWPFParagraph pagePara = doc.CreateParagraph();
                // Each record ends with a page break, so the next selected record starts on a new
                // page.
                pagePara.CreateRun().AddBreak(BreakType.PAGE);
            }
            // 保存 + 清理
            using (FileStream fs = new FileStream(savePath, FileMode.Create))
            {
                doc.Write(fs);
            }
            // Close runs after the using block has already flushed and disposed the file stream.
            doc.Close();
        }
        #endregion


    }



}
