/*
 * Builds two report pages for one concrete member tested by the rebound method and appends them to
 * an NPOI Word document. The first is a record sheet with the rebound readings, carbonation
 * depths, corrected averages and area strengths. The second is a calculation sheet that lays the
 * same per-area figures out as columns. Each page has a bold title, a right-aligned page counter,
 * one table shaped by NpoiTableExt helpers, and a trailing page-break paragraph. Both tables are
 * sized for at least ten measuring areas, and areas beyond para.ceQu are padded with dashes. The
 * signing date on both pages is read from the form's dtpTest control.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using NPOI.XWPF.UserModel;
using NPOI.Util;
using System.Linq;

namespace ReboundAnalyzer
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Writes both pages for one member. item carries the computed results: readings in cq,
        /// per-area averages, corrections and strengths, and the member totals. para carries the
        /// test settings and the carbonation readings, and the remaining strings are printed as
        /// given. cq_avg, angle_corr, surface_corr, qianDu_Area and para.carb.Area need at least
        /// para.ceQu entries, or the indexing below fails. The call uses page numbers pageNum and
        /// pageNum + 1, so the caller must count it as two pages within totalPages.
        /// </summary>
        private void CreateHuiZongDetailPage(XWPFDocument doc, csGlobal.HtResultDef item, csGlobal.htParaDef para,
            string compName, string ruleCode, string ruleName, 
            ProjectInfoModel proj, PersonAssignModel assign, string devModel, 
            string devNo, string devCheckNo, string rateFront, string rateBack,
            int pageNum, int totalPages)
        {
            // ==================== 第一页：记录表 ====================
            XWPFParagraph titlePara = doc.CreateParagraph();
            titlePara.Alignment = ParagraphAlignment.CENTER;
            XWPFRun titleRun = titlePara.CreateRun();
            titleRun.SetText("回弹法检测混凝土抗压强度记录表");
            titleRun.IsBold = true;
            titleRun.FontSize = 22;

            // The counter prints pageNum; the calculation sheet below prints pageNum + 1 against
            // the same totalPages.
            XWPFParagraph pageNumPara = doc.CreateParagraph();
            pageNumPara.Alignment = ParagraphAlignment.RIGHT;
            XWPFRun pageNumRun = pageNumPara.CreateRun();
            pageNumRun.SetText($"第{pageNum}页 共{totalPages}页");
            pageNumRun.IsBold = false;
            pageNumRun.FontSize = 8;

            // The usable width is split evenly over 83 grid columns by integer division: 16838 -
            // 1800 = 15038, and 15038 / 83 = 181 per column, with 15 left unassigned. Every merge
            // below is expressed in these grid columns, so indices 0 to 82 are fixed layout
            // positions.
            int totalWidth = 16838;
            int titleAndNumWidth = 1800;
            int tableWidth = totalWidth - titleAndNumWidth;
            // There are 2 info rows and 2 header rows, then one row per area with a floor of ten,
            // then 5 footer rows and the signature row. With ceQu = 12 that gives 4 + 12 + 6 = 22
            // rows. The filling code advances currentRow through exactly this many rows, so adding
            // a row anywhere means changing this count too.
            int rowCount = 4 + Math.Max((int)para.ceQu, 10) + 6;
            int colCount = 83;
            int baseWidth = tableWidth / colCount;
            XWPFTable table = doc.CreateTable(rowCount, colCount, null);
            NpoiTableExt.SetTableVerticalCenter(table);
            NpoiTableExt.DisableTableAutoFit(table);
            for (int i = 0; i < colCount; i++)
            {
                NpoiTableExt.SetColumnWidthDxa(table, i, baseWidth);
            }
            
            // Every row first gets a minimum height, and then the two borderless info rows at the
            // top are raised to 0.8 cm. The atLeast rule lets a row grow taller when its text
            // wraps.
            NpoiTableExt.SetAllRowsHeight(table, 339, NPOI.OpenXmlFormats.Wordprocessing.ST_HeightRule.atLeast);
            NpoiTableExt.SetRowHeightCm(table, 0, 0.8, NPOI.OpenXmlFormats.Wordprocessing.ST_HeightRule.atLeast);
            NpoiTableExt.SetRowHeightCm(table, 1, 0.8, NPOI.OpenXmlFormats.Wordprocessing.ST_HeightRule.atLeast);
            NpoiTableExt.SetTableFontSize(table, 8);

            // currentRow is the running row cursor. Each GetRow(currentRow++) takes the next row,
            // so inside a block currentRow - 1 is the row being filled. The four fixed top rows
            // pass their indices 0 to 3 literally instead.
            int currentRow = 0;
            XWPFTableRow infoRow1 = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, 0, ParagraphAlignment.CENTER);
            // Cells are addressed by the grid column where their merge starts (0, 9, 58, 67). Each
            // GetCell call must therefore use the first column of a range just merged, not a
            // position counted after earlier merges. Columns 0 to 8 hold the label, 9 to 57 the
            // client, 58 to 66 the second label and 67 to 82 the commission number.
            NpoiTableExt.MergeHorizontal(table, 0, 0, 8);
            infoRow1.GetCell(0).SetText("委托单位：");
            NpoiTableExt.MergeHorizontal(table, 0, 9, 57);
            infoRow1.GetCell(9).SetText(proj.EntrustUnit);
            NpoiTableExt.MergeHorizontal(table, 0, 58, 66);
            infoRow1.GetCell(58).SetText("委托编号：");
            NpoiTableExt.MergeHorizontal(table, 0, 67, 82);
            infoRow1.GetCell(67).SetText(proj.EntrustNo);

            XWPFTableRow infoRow2 = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, 1, 0, 8);
            infoRow2.GetCell(0).SetText("工程名称：");
            NpoiTableExt.MergeHorizontal(table, 1, 9, 57);
            infoRow2.GetCell(9).SetText(proj.ProjectName);
            NpoiTableExt.MergeHorizontal(table, 1, 58, 66);
            infoRow2.GetCell(58).SetText("构件名称：");
            NpoiTableExt.MergeHorizontal(table, 1, 67, 82);
            infoRow2.GetCell(67).SetText(compName);
            // The border helpers take columns before rows (first column, last column, first row,
            // last row), which is the reverse of MergeRect, where rows come first. Here the two
            // info rows lose their borders and the two header rows keep them.
            NpoiTableExt.SetRegionBordersVisible(table, 0, 82, 0, 1, false);
            NpoiTableExt.SetRegionBordersVisible(table, 0, 82, 2, 3, true);

            XWPFTableRow headerRow1 = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, 2, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, 2, 0, 7);
            headerRow1.GetCell(0).SetText("编号");
            NpoiTableExt.MergeHorizontal(table, 2, 8, 43);
            headerRow1.GetCell(8).SetText("回  弹  值  Ri");
            NpoiTableExt.MergeHorizontal(table, 2, 44, 62);
            headerRow1.GetCell(44).SetText("碳化深度值(mm)");
            // MergeRect joins rows 2 and 3 over columns 63 to 68 so that this heading spans both
            // header rows. Row 3 therefore fills only columns 0 to 62. The surface-corrected and
            // area-strength headings are merged the same way.
            NpoiTableExt.MergeRect(table, 2, 3, 63, 68);
            NpoiTableExt.SetMultiLineText(headerRow1.GetCell(63), "角度\n修正后", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeRect(table, 2, 3, 69, 74);
            NpoiTableExt.SetMultiLineText(headerRow1.GetCell(69), "浇筑面\n修正后", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeRect(table, 2, 3, 75, 82);
            NpoiTableExt.SetMultiLineText(headerRow1.GetCell(75), "测区强度\n换算值", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.ShowRegionBorders(table, 75, 82, 2, 3);

            XWPFTableRow headerRow2 = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, 3, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, 3, 0, 3);
            headerRow2.GetCell(0).SetText("构件");
            NpoiTableExt.MergeHorizontal(table, 3, 4, 7);
            headerRow2.GetCell(4).SetText("测区");
            // Reading k (counting from 0) gets the two grid columns 8 + 2k and 9 + 2k and a
            // two-digit label, so reading 0 is "01" in columns 8 and 9. These pairs must end
            // before column 40, where the average heading starts, which limits this layout to 16
            // readings per area.
            for (int i = 0; i < csGlobal.GlobalConst.REBOUND_PER_AREA; i++)
            {
                NpoiTableExt.MergeHorizontal(table, 3, 8 + 2 * i, 8 + 2 * i + 1);
                headerRow2.GetCell(8 + 2 * i).SetText((i + 1).ToString("00"));
            }
            // Columns 44 to 62 split into three five-column carbonation points and a four-column
            // average, matching the heading merged over 44 to 62 in the row above.
            NpoiTableExt.MergeHorizontal(table, 3, 40, 43);
            headerRow2.GetCell(40).SetText("平均");
            NpoiTableExt.MergeHorizontal(table, 3, 44, 48);
            headerRow2.GetCell(44).SetText("测点1");
            NpoiTableExt.MergeHorizontal(table, 3, 49, 53);
            headerRow2.GetCell(49).SetText("测点2");
            NpoiTableExt.MergeHorizontal(table, 3, 54, 58);
            headerRow2.GetCell(54).SetText("测点3");
            NpoiTableExt.MergeHorizontal(table, 3, 59, 62);
            headerRow2.GetCell(59).SetText("平均");

            // Areas past para.ceQu are still drawn, so the sheet always has at least ten area
            // rows. With ceQu = 6, areas 7 to 10 are printed as dash rows. A ceQu above ten grows
            // the table instead, matching rowCount.
            int validCeQu = para.ceQu;
            int rowsToProcess = Math.Max(validCeQu, 10);
            for (int i = 0; i < rowsToProcess; i++)
            {
                XWPFTableRow dataRow = table.GetRow(currentRow++);
                NpoiTableExt.SetRowAlignment(table, currentRow - 1, ParagraphAlignment.CENTER);
                NpoiTableExt.MergeHorizontal(table, currentRow - 1, 4, 7);
                // The area number is written for padding rows as well; only the value cells differ
                // between the two branches.
                dataRow.GetCell(4).SetText((i + 1).ToString());
                if (i < validCeQu)
                {
                    // item.cq is read as a flat array with REBOUND_PER_AREA slots per area. With N
                    // slots, area i = 2 and reading j = 3 read cq[2N + 3].
                    int index = i * csGlobal.GlobalConst.REBOUND_PER_AREA;
                    for (int j = 0; j < csGlobal.GlobalConst.REBOUND_PER_AREA; j++)
                    {
                        // Slots at or past para.pnt print "--" but still have their column pair
                        // merged, so every row keeps the same grid shape however many readings
                        // were taken.
                        if (j < para.pnt)
                        {
                            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 8 + 2 * j, 8 + 2 * j + 1);
                            dataRow.GetCell(8 + 2 * j).SetText(item.cq[index + j].ToString());
                        }
                        else
                        {
                            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 8 + 2 * j, 8 + 2 * j + 1);
                            dataRow.GetCell(8 + 2 * j).SetText("--");
                        }
                    }
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 40, 43);
                    dataRow.GetCell(40).SetText(item.cq_avg[i].ToString("0.0"));
                    // Carbonation comes per area from para.carb.Area[i]: three point depths c[0]
                    // to c[2] and their avg, each printed to one decimal.
                    csGlobal.carbonOneDef carbArea = para.carb.Area[i];
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 44, 48);
                    dataRow.GetCell(44).SetText(carbArea.c[0].ToString("0.0"));
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 49, 53);
                    dataRow.GetCell(49).SetText(carbArea.c[1].ToString("0.0"));
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 54, 58);
                    dataRow.GetCell(54).SetText(carbArea.c[2].ToString("0.0"));
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 59, 62);
                    dataRow.GetCell(59).SetText(carbArea.avg.ToString("0.0"));
                    // The two corrected columns are cumulative. The angle correction is added to
                    // the area average, and the surface correction is then added on top of that.
                    // For example, 35.2 with an angle correction of -1.5 shows 33.7, and a surface
                    // correction of 0.8 then shows 34.5.
                    float angleAdjusted = item.cq_avg[i];
                    angleAdjusted += item.angle_corr[i];
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 63, 68);
                    dataRow.GetCell(63).SetText(angleAdjusted.ToString("0.0"));
                    angleAdjusted += item.surface_corr[i];
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 69, 74);
                    dataRow.GetCell(69).SetText(angleAdjusted.ToString("0.0"));
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 75, 82);
                    // overMaxMin chooses the marker for the area strength: -1 prefixes "<", 1
                    // prefixes ">", and any other value prints the number plain. The calculation
                    // sheet applies the same rule.
                    if (item.qianDu_Area[i].overMaxMin == -1)
                    {
                        dataRow.GetCell(75).SetText("<" + item.qianDu_Area[i].str.ToString("0.0"));
                    }
                    else if (item.qianDu_Area[i].overMaxMin == 1)
                    {
                        dataRow.GetCell(75).SetText(">" + item.qianDu_Area[i].str.ToString("0.0"));
                    }
                    else
                    {
                        dataRow.GetCell(75).SetText(item.qianDu_Area[i].str.ToString("0.0"));
                    }
                }
                else
                {
                    // Padding rows repeat the full merge pattern of a data row with dash
                    // placeholders. This keeps their cell boundaries aligned with the filled rows
                    // instead of showing 83 narrow cells.
                    for (int j = 0; j < csGlobal.GlobalConst.REBOUND_PER_AREA; j++)
                    {
                        NpoiTableExt.MergeHorizontal(table, currentRow - 1, 8 + 2 * j, 8 + 2 * j + 1);
                        dataRow.GetCell(8 + 2 * j).SetText("--");
                    }
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 40, 43);
                    dataRow.GetCell(40).SetText("---");
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 44, 48);
                    dataRow.GetCell(44).SetText("---");
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 49, 53);
                    dataRow.GetCell(49).SetText("---");
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 54, 58);
                    dataRow.GetCell(54).SetText("---");
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 59, 62);
                    dataRow.GetCell(59).SetText("---");
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 63, 68);
                    dataRow.GetCell(63).SetText("---");
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 69, 74);
                    dataRow.GetCell(69).SetText("---");
                    NpoiTableExt.MergeHorizontal(table, currentRow - 1, 75, 82);
                    dataRow.GetCell(75).SetText("---");
                }
            }
            // rowsToProcess is never below ten, so this block always runs. With ten areas the
            // merge covers rows 4 to 13 in grid columns 0 to 3.
            if (rowsToProcess > 1)
            {
                // The member column (grid columns 0 to 3) is merged down every area row. The
                // leading line breaks push the member number towards the middle of that tall cell.
                // The number comes from the member's compNo, as on page two, not from compName.
                NpoiTableExt.MergeRect(table, 4, 4 + rowsToProcess - 1, 0, 3);
                NpoiTableExt.SetMultiLineText(table.GetRow(4).GetCell(0), "\n\n\n\n" + BinStructHelper.SByteToString(para.compNo), 9, ParagraphAlignment.CENTER);               
                NpoiTableExt.SetRegionBordersVisible(table, 0, 3, 4, 4 + rowsToProcess - 1, true);
            }

            // The footer texts are resolved before the footer rows are built. GetSurfaceText and
            // GetAngleText turn para.ceMian and para.angle into the text printed in the footer.
            string surfaceText = GetSurfaceText(para.ceMian);
            string angleText = GetAngleText(para.angle);
            // Each of these is a two-way choice: only PUMPED gives 泵送, and only the value 1 gives
            // 干燥 or 光洁. Every other value, including 0, falls to the second word.
            string pumpedText = (para.benSong == csGlobal.ConcreteType.PUMPED) ? "泵送" : "非泵送";
            string surfaceDes = para.comSurface == 1 ? "干燥" : "潮湿";
            string smoothDes = para.comSmoth == 1 ? "光洁" : "粗糙";

            // beginPos records the first footer row so that the remarks block on the right can
            // later be merged down all five footer rows.
            int beginPos = currentRow;
            XWPFTableRow infoRow3 = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, currentRow - 1, ParagraphAlignment.CENTER);
            // Footer rows fill columns 0 to 58 only, because columns 59 to 82 are reserved for the
            // remarks block merged after the fifth footer row.
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 0, 7);
            infoRow3.GetCell(0).SetText("测面状态");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 8, 19);
            // The surface cell joins the surface text and the two descriptors, for example surface
            // text followed by "(干燥、光洁)".
            infoRow3.GetCell(8).SetText(surfaceText + "(" + surfaceDes + "、" + smoothDes + ")");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 20, 27);
            infoRow3.GetCell(20).SetText("设计等级");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 28, 35);
            infoRow3.GetCell(28).SetText(BinStructHelper.SByteToString(para.level));
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 36, 45);
            infoRow3.GetCell(36).SetText("回弹仪型号");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 46, 58);
            infoRow3.GetCell(46).SetText(devModel);

            XWPFTableRow infoRow4 = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, currentRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 0, 7);
            infoRow4.GetCell(0).SetText("测试角度");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 8, 19);
            infoRow4.GetCell(8).SetText(angleText);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 20, 27);
            infoRow4.GetCell(20).SetText("回弹仪率定率");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 28, 35);
            // rateFront and rateBack are printed exactly as passed, next to the 前 and 后 labels; no
            // number formatting is applied.
            infoRow4.GetCell(28).SetText("前：" + rateFront + " 后：" + rateBack);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 36, 45);
            infoRow4.GetCell(36).SetText("回弹仪编号");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 46, 58);
            infoRow4.GetCell(46).SetText(devNo);

            XWPFTableRow infoRow5 = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, currentRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 0, 7);
            infoRow5.GetCell(0).SetText("输送方式");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 8, 19);
            infoRow5.GetCell(8).SetText(pumpedText);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 20, 27);
            infoRow5.GetCell(20).SetText("测强曲线");
            // The curve name spans columns 28 to 58, taking the space that the instrument label
            // and value use in the two rows above.
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 28, 58);
            infoRow5.GetCell(28).SetText(ruleName);

            XWPFTableRow infoRow6 = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, currentRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 0, 7);
            infoRow6.GetCell(0).SetText("抗压强度");
            // The strength cell spans columns 8 to 58 and holds all four member results on one
            // line. The strings start as a single space, but every branch below overwrites all
            // four of them.
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 8, 58);
            // 计算强度计算结果字符串
            string minStr = " ", avgStr = " ", tuiStr = " ", deltaStr = " ";
            // qianDu_value.overMaxMin sets the summary layout. The values -1 and 1 prefix "<" or
            // ">" to the minimum and the estimated strength and print "---" for the average and
            // the standard deviation.
            if (item.qianDu_value.overMaxMin == -1)
            {
                minStr = "<" + item.qianDu_min.ToString("0.0");
                avgStr = "---";
                tuiStr = "<" + item.qianDu_value.str.ToString("0.0");
                deltaStr = "---";
            }
            else if (item.qianDu_value.overMaxMin == 1)
            {
                minStr = ">" + item.qianDu_min.ToString("0.0");
                avgStr = "---";
                tuiStr = ">" + item.qianDu_value.str.ToString("0.0");
                deltaStr = "---";
            }
            else if (item.qianDu_value.overMaxMin == 2)
            {
                // The value 2 keeps the minimum and the estimated strength plain and still
                // replaces the average and the standard deviation with "---".
                minStr = item.qianDu_min.ToString("0.0");
                avgStr = "---";
                tuiStr = item.qianDu_value.str.ToString("0.0");
                deltaStr = "---";
            }
            else
            {
                // Any other value prints all four figures. Only the standard deviation uses two
                // decimals, so 3.456 shows as 3.46, while the other three show one decimal.
                minStr = item.qianDu_min.ToString("0.0");
                avgStr = item.qianDu_avg.ToString("0.0");
                tuiStr = item.qianDu_value.str.ToString("0.0");
                deltaStr = item.qianDu_delta.ToString("0.00");
            }
            infoRow6.GetCell(8).SetText("推定强度(MPa): " + tuiStr + " 平均强度(MPa): " + avgStr + " 标准差: " + deltaStr + " 最小强度(MPa): " + minStr);

            XWPFTableRow infoRow7 = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, currentRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 0, 7);
            infoRow7.GetCell(0).SetText("执行标准");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 8, 58);
            infoRow7.GetCell(8).SetText(ruleCode);
            // noteRow is the first footer row again. The merge ranges end at currentRow - 1, so
            // they can only be computed after the five footer rows have advanced the cursor.
            XWPFTableRow noteRow = table.GetRow(beginPos);
            NpoiTableExt.SetRowAlignment(table, beginPos, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeRect(table, beginPos, currentRow - 1, 59, 62);
            // The leading line break pushes the label down inside the five-row cell, the same
            // method the member number uses above.
            NpoiTableExt.SetMultiLineText(noteRow.GetCell(59), "\n备注", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeRect(table, beginPos, currentRow - 1, 63, 82);
            // Borders are shown on the remarks area with the helper's column-first arguments:
            // columns 63 to 82, rows beginPos to currentRow - 1.
            NpoiTableExt.ShowRegionBorders(table, 63, 82, beginPos, currentRow - 1);

            // The signature row is the last of the rowCount rows and uses the full 83 columns for
            // the tester, the rechecker and the test date.
            XWPFTableRow signRow = table.GetRow(currentRow++);
            NpoiTableExt.SetRowAlignment(table, currentRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 0, 8);
            signRow.GetCell(0).SetText("检测：");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 9, 24);
            signRow.GetCell(9).SetText(assign.TestPerson1);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 25, 33);
            signRow.GetCell(25).SetText("校核：");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 34, 49);
            signRow.GetCell(34).SetText(assign.ReCheckPerson);
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 50, 60);
            signRow.GetCell(50).SetText("检测日期：");
            NpoiTableExt.MergeHorizontal(table, currentRow - 1, 61, 82);
            // The test date is read from the form's dtpTest value at the moment of the call and
            // formatted year-month-day; the calculation sheet prints the same value.
            signRow.GetCell(61).SetText(dtpTest.Value.ToString("yyyy-MM-dd"));
            // The page break sits in its own paragraph after the table, so the calculation sheet
            // starts on a new page.
            doc.CreateParagraph().CreateRun().AddBreak(BreakType.PAGE);

            // ==================== 第二页：强度计算表 ====================
            XWPFParagraph sumTitlePara = doc.CreateParagraph();
            sumTitlePara.Alignment = ParagraphAlignment.CENTER;
            XWPFRun sumTitleRun = sumTitlePara.CreateRun();
            sumTitleRun.SetText("构件混凝土强度计算表");
            sumTitleRun.IsBold = true;
            sumTitleRun.FontSize = 22;

            XWPFParagraph sumPageNumPara = doc.CreateParagraph();
            sumPageNumPara.Alignment = ParagraphAlignment.RIGHT;
            XWPFRun sumPageNumRun = sumPageNumPara.CreateRun();
            // pageNum + 1 keeps the numbering consecutive with the record sheet.
            sumPageNumRun.SetText($"第{pageNum + 1}页 共{totalPages}页");
            sumPageNumRun.IsBold = false;
            sumPageNumRun.FontSize = 8;

            // The calculation table always has 15 rows. In order, they are two info rows, the
            // area-number row, five rebound rows, carbonation, area strength, correction,
            // corrected strength, the result row, the curve row and the signature row. The sumRow
            // cursor fills them in that order.
            int sumRowCount = 15;
            int areaCount = Math.Max(validCeQu, 10);
            // The first 20 grid columns hold row labels, and each area gets four columns. Ten
            // areas therefore need 20 + 40 = 60 columns, and twelve need 68. Areas are padded to
            // at least ten, as on the record sheet.
            int sumColCount = 20 + areaCount * 4;
            XWPFTable sumTable = doc.CreateTable(sumRowCount, sumColCount, null);
            NpoiTableExt.SetTableVerticalCenter(sumTable);
            NpoiTableExt.DisableTableAutoFit(sumTable);
            // The label columns are fixed at 120 each, 2400 in total, which is why 2400 is taken
            // off the width shared by the area columns.
            for (int i = 0; i < 20; i++)
            {
                NpoiTableExt.SetColumnWidthDxa(sumTable, i, 120);
            }
            // baseWidth is reused for the area columns. With ten areas it is (15038 - 2400) / 40 =
            // 315 each; with twelve it is 12638 / 48 = 263.
            baseWidth = (tableWidth - 2400) / (areaCount * 4);
            for (int i = 20; i < sumColCount; i++)
            {
                NpoiTableExt.SetColumnWidthDxa(sumTable, i, baseWidth);
            }

            // Rows here get a larger minimum height than on the record sheet, and the two info
            // rows are again raised to 0.8 cm.
            NpoiTableExt.SetAllRowsHeight(sumTable, 453, NPOI.OpenXmlFormats.Wordprocessing.ST_HeightRule.atLeast);
            NpoiTableExt.SetRowHeightCm(sumTable, 0, 0.8, NPOI.OpenXmlFormats.Wordprocessing.ST_HeightRule.atLeast);
            NpoiTableExt.SetRowHeightCm(sumTable, 1, 0.8, NPOI.OpenXmlFormats.Wordprocessing.ST_HeightRule.atLeast);
            NpoiTableExt.SetTableFontSize(sumTable, 8);

            // sumRow is this table's row cursor, used like currentRow above. startCol and endCol
            // carry the running merge ranges in rows whose widths depend on sumColCount.
            int sumRow = 0;
            int startCol, endCol;
            XWPFTableRow sumInfoRow1 = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 9);
            sumInfoRow1.GetCell(0).SetText("工程名称：");
            startCol = 10;
            // The first value spans what the three fixed ten-column parts leave. With 60 columns
            // it covers 10 to 39, the second label 40 to 49 and the last value 50 to 59, so the
            // last value always gets ten columns.
            endCol = 10 + (sumColCount - 30) - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            sumInfoRow1.GetCell(startCol).SetText(proj.ProjectName);
            startCol = endCol + 1;
            endCol = startCol + 9;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            sumInfoRow1.GetCell(startCol).SetText("构件编号：");
            startCol = endCol + 1;
            endCol = sumColCount - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            // The calculation sheet shows the member number from compNo here and the member name
            // compName in the row below.
            sumInfoRow1.GetCell(startCol).SetText(BinStructHelper.SByteToString(para.compNo));

            XWPFTableRow sumInfoRow2 = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 9);
            sumInfoRow2.GetCell(0).SetText("报告编号：");
            startCol = 10;
            endCol = 10 + (sumColCount - 30) - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            sumInfoRow2.GetCell(startCol).SetText(proj.ReportNo);
            startCol = endCol + 1;
            endCol = startCol + 9;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            sumInfoRow2.GetCell(startCol).SetText("构件名称：");
            startCol = endCol + 1;
            endCol = sumColCount - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            sumInfoRow2.GetCell(startCol).SetText(compName);
            // As on the record sheet, the info rows lose their borders and rows 2 and 3 keep them,
            // with column-first arguments.
            NpoiTableExt.SetRegionBordersVisible(sumTable, 0, sumColCount - 1, 0, 1, false);
            NpoiTableExt.SetRegionBordersVisible(sumTable, 0, sumColCount - 1, 2, 3, true);

            XWPFTableRow areaNoRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 19);
            areaNoRow.GetCell(0).SetText("测区序号：");
            for (int i = 0; i < areaCount; i++)
            {
                // Area i (counting from 0) owns grid columns 20 + 4i to 23 + 4i, so the third area
                // (i = 2) sits in columns 28 to 31. Every per-area row below uses this mapping.
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                areaNoRow.GetCell(20 + 4 * i).SetText((i + 1).ToString());
            }

            XWPFTableRow avgRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            // Rows 3 to 7 share one vertical label in columns 0 to 3, written one character per
            // line. Those five rows put their own labels in columns 4 to 19, while rows from 8 on
            // use columns 0 to 19.
            NpoiTableExt.MergeRect(sumTable, sumRow - 1, sumRow - 1 + 4, 0, 3);
            NpoiTableExt.SetMultiLineText(avgRow.GetCell(0), "\n回\n弹\n值", 9, ParagraphAlignment.CENTER);
            NpoiTableExt.ShowRegionBorders(sumTable, 0, 3, 3, 7);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 4, 19);
            avgRow.GetCell(4).SetText("测区平均值");
            for (int i = 0; i < areaCount; i++)
            {
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                // Area columns past validCeQu show "---" in every per-area row, so the padded
                // areas stay visibly empty.
                if (i < validCeQu)
                {
                    avgRow.GetCell(20 + 4 * i).SetText(item.cq_avg[i].ToString("0.0"));
                }
                else
                {
                    avgRow.GetCell(20 + 4 * i).SetText("---");
                }
            }

            XWPFTableRow angleCorrRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 4, 19);
            angleCorrRow.GetCell(4).SetText("角度修正值");
            for (int i = 0; i < areaCount; i++)
            {
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                if (i < validCeQu)
                {
                    angleCorrRow.GetCell(20 + 4 * i).SetText(item.angle_corr[i].ToString("0.0"));
                }
                else
                {
                    angleCorrRow.GetCell(20 + 4 * i).SetText("---");
                }
            }

            XWPFTableRow angleAdjRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 4, 19);
            angleAdjRow.GetCell(4).SetText("角度修正后");
            for (int i = 0; i < areaCount; i++)
            {
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                if (i < validCeQu)
                {
                    // This row and the surface-corrected row recompute the running sums shown on
                    // the record sheet: the average plus the angle correction, then plus the
                    // surface correction.
                    angleAdjRow.GetCell(20 + 4 * i).SetText((item.cq_avg[i] + item.angle_corr[i]).ToString("0.0"));
                }
                else
                {
                    angleAdjRow.GetCell(20 + 4 * i).SetText("---");
                }
            }

            XWPFTableRow surfaceCorrRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 4, 19);
            surfaceCorrRow.GetCell(4).SetText("浇筑面修正值");
            for (int i = 0; i < areaCount; i++)
            {
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                if (i < validCeQu)
                {
                    surfaceCorrRow.GetCell(20 + 4 * i).SetText(item.surface_corr[i].ToString("0.0"));
                }
                else
                {
                    surfaceCorrRow.GetCell(20 + 4 * i).SetText("---");
                }
            }

            XWPFTableRow surfaceAdjRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 4, 19);
            surfaceAdjRow.GetCell(4).SetText("浇筑面修正后");
            for (int i = 0; i < areaCount; i++)
            {
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                if (i < validCeQu)
                {
                    surfaceAdjRow.GetCell(20 + 4 * i).SetText((item.cq_avg[i] + item.angle_corr[i] + item.surface_corr[i]).ToString("0.0"));
                }
                else
                {
                    surfaceAdjRow.GetCell(20 + 4 * i).SetText("---");
                }
            }

            XWPFTableRow carbRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 19);
            carbRow.GetCell(0).SetText("平均碳化深度(mm)");
            for (int i = 0; i < areaCount; i++)
            {
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                if (i < validCeQu)
                {
                    // Every filled area column shows the same number, item.para.carb.avg. It is
                    // read from item's own para, not from the para argument or the per-area depths
                    // printed on the record sheet.
                    carbRow.GetCell(20 + 4 * i).SetText(item.para.carb.avg.ToString("0.0"));
                }
                else
                {
                    carbRow.GetCell(20 + 4 * i).SetText("---");
                }
            }

            XWPFTableRow areaStrRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 19);
            areaStrRow.GetCell(0).SetText("测区强度(MPa)");
            for (int i = 0; i < areaCount; i++)
            {
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                string areaStr;
                if (i < validCeQu)
                {
                    if (item.qianDu_Area[i].overMaxMin == -1)
                    {
                        areaStr = "<" + item.qianDu_Area[i].str.ToString("0.0");
                    }
                    else if (item.qianDu_Area[i].overMaxMin == 1)
                    {
                        areaStr = ">" + item.qianDu_Area[i].str.ToString("0.0");
                    }
                    else
                    {
                        areaStr = item.qianDu_Area[i].str.ToString("0.0");
                    }
                }
                else
                {
                    areaStr = "---";
                }
                areaStrRow.GetCell(20 + 4 * i).SetText(areaStr);
            }

            XWPFTableRow corrRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 19);
            corrRow.GetCell(0).SetText("修正系数或修正量");
            for (int i = 0; i < areaCount; i++)
            {
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                if (i < validCeQu)
                {
                    // The correction row repeats the single member value item.pumped_corr in every
                    // filled area.
                    corrRow.GetCell(20 + 4 * i).SetText(item.pumped_corr.ToString("0.0"));
                }
                else
                {
                    corrRow.GetCell(20 + 4 * i).SetText("---");
                }
            }

            XWPFTableRow corrAdjRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 19);
            corrAdjRow.GetCell(0).SetText("修正后(MPa)");
            for (int i = 0; i < areaCount; i++)
            {
                NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20 + 4 * i, 20 + 4 * i + 3);
                string areaStr;
                if (i < validCeQu)
                {
                    if (item.qianDu_Area[i].overMaxMin == -1)
                    {
                        // The corrected strength adds pumped_corr to the area strength and keeps
                        // the marker. An area strength of 28.4 marked -1 with a correction of 1.0
                        // shows "<29.4".
                        areaStr = "<" + (item.qianDu_Area[i].str + item.pumped_corr).ToString("0.0");
                    }
                    else if (item.qianDu_Area[i].overMaxMin == 1)
                    {
                        areaStr = ">" + (item.qianDu_Area[i].str + item.pumped_corr).ToString("0.0");
                    }
                    else
                    {
                        areaStr = (item.qianDu_Area[i].str + item.pumped_corr).ToString("0.0");
                    }
                }
                else
                {
                    areaStr = "---";
                }
                corrAdjRow.GetCell(20 + 4 * i).SetText(areaStr);
            }

            XWPFTableRow calcRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 19);
            calcRow.GetCell(0).SetText("强度计算(MPa)");
            // The four strings are formatted up front, and the branches below only prefix or
            // replace them, so in the plain case they are printed as formatted here.
            string sumAvgStr = item.qianDu_avg.ToString("0.0");
            string sumDeltaStr = item.qianDu_delta.ToString("0.00");
            string sumMinStr = item.qianDu_min.ToString("0.0");
            string sumTuiStr = item.qianDu_value.str.ToString("0.0");
            // As on the record sheet, -1 and 1 add the "<" or ">" marker and replace average and
            // deviation with "---", and 2 replaces only average and deviation. Any other value
            // prints all four values plain.
            if (item.qianDu_value.overMaxMin == -1)
            {
                sumMinStr = "<" + sumMinStr;
                sumAvgStr = "---";
                sumTuiStr = "<" + sumTuiStr;
                sumDeltaStr = "---";
            }
            else if (item.qianDu_value.overMaxMin == 1)
            {
                sumMinStr = ">" + sumMinStr;
                sumAvgStr = "---";
                sumTuiStr = ">" + sumTuiStr;
                sumDeltaStr = "---";
            }
            else if (item.qianDu_value.overMaxMin == 2)
            {
                sumAvgStr = "---";
                sumDeltaStr = "---";
            }
            startCol = 20;
            // The four result parts take widths from areaCount. The estimate spans areaCount + 1
            // columns from 20, the average and the deviation take areaCount columns each, and the
            // minimum takes the remaining areaCount - 1. With ten areas the ranges are 20-30,
            // 31-40, 41-50 and 51-59.
            endCol = 20 + areaCount;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            calcRow.GetCell(startCol).SetText("推定值：" + sumTuiStr);
            startCol = endCol + 1;
            endCol = startCol + areaCount - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            calcRow.GetCell(startCol).SetText("平均值：" + sumAvgStr);
            startCol = endCol + 1;
            endCol = startCol + areaCount - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            calcRow.GetCell(startCol).SetText("标准差：" + sumDeltaStr);
            startCol = endCol + 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, sumColCount - 1);
            calcRow.GetCell(startCol).SetText("最小值：" + sumMinStr);

            XWPFTableRow ruleRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 19);
            ruleRow.GetCell(0).SetText("测区强度换算表：");
            startCol = 20;
            // The curve name takes (4 × areaCount - 8) / 2 + 1 columns, the remarks label takes 8,
            // and the blank remark value takes the rest. With ten areas that is 20 to 36, 37 to 44
            // and 45 to 59. Because areaCount is at least ten, no range here comes out empty or
            // reversed.
            endCol = startCol + (areaCount * 4 - 8) / 2;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 20, endCol);
            ruleRow.GetCell(startCol).SetText(ruleName);
            startCol = endCol + 1;
            endCol = startCol + 8 - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            ruleRow.GetCell(startCol).SetText("备注：");
            startCol = endCol + 1;
            endCol = sumColCount - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            ruleRow.GetCell(startCol).SetText("");

            XWPFTableRow sumSignRow = sumTable.GetRow(sumRow++);
            NpoiTableExt.SetRowAlignment(sumTable, sumRow - 1, ParagraphAlignment.CENTER);
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, 0, 19);
            sumSignRow.GetCell(0).SetText("计算：");
            startCol = 20;
            // Each of the next four signature parts covers roughly a fifth of the area columns by
            // integer division. With ten areas 40 / 5 = 8, so the name spans 20 to 28 (this first
            // endCol has no -1), then 29-36, 37-44 and 45-52, and the date takes 53 to 59.
            endCol = startCol + areaCount * 4 / 5;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            sumSignRow.GetCell(startCol).SetText(assign.CalcPerson);
            startCol = endCol + 1;
            endCol = startCol + areaCount * 4 / 5 - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            sumSignRow.GetCell(startCol).SetText("复核：");
            startCol = endCol + 1;
            endCol = startCol + areaCount * 4 / 5 - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            sumSignRow.GetCell(startCol).SetText(assign.ReCheckPerson);
            startCol = endCol + 1;
            endCol = startCol + areaCount * 4 / 5 - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            sumSignRow.GetCell(startCol).SetText("检测日期：");
            startCol = endCol + 1;
            endCol = sumColCount - 1;
            NpoiTableExt.MergeHorizontal(sumTable, sumRow - 1, startCol, endCol);
            // This is the same dtpTest date that the record sheet prints.
            sumSignRow.GetCell(startCol).SetText(dtpTest.Value.ToString("yyyy-MM-dd"));
            // A page break follows this table too, so whatever the caller adds next starts on a
            // new page.
            doc.CreateParagraph().CreateRun().AddBreak(BreakType.PAGE);
        }
    }
}
