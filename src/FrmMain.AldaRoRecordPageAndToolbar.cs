/*
 * Builds rebound-hammer test exports from the records held in _allRecords and handles the main
 * toolbar buttons. The generate-report handler collects the indexes of checked grid rows, asks for
 * an export format and a save path, then passes both to one exporter. The same ordered format test
 * picks both the file filter and the exporter, so each format name maps to one pair.
 * CreateAldaRoOriginalRecordPage appends one fixed-layout page to an open Word document and uses
 * the label helpers for angle, surface and formwork codes. ExportExcelReport writes a flat sheet,
 * and WriteString and ReadString form a length-prefixed UTF-8 pair for binary streams.
 */
using Newtonsoft.Json;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using ReboundAnalyzer.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static ReboundAnalyzer.csGlobal;

namespace ReboundAnalyzer
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Appends one original-record page for a single component to doc; the caller owns doc and
        /// saves it, and pageNum and totalPages are used only for the page-count line. item
        /// supplies the flat rebound array, per-area corrected averages and strength statistics.
        /// para supplies area count, points per area, carbonation and surface settings, and proj
        /// and assign fill the header and signature cells. The page ends with a page break, so
        /// consecutive calls produce one page each.
        /// </summary>
        private void CreateAldaRoOriginalRecordPage(
    XWPFDocument doc,
    HtResultDef item,
    htParaDef para,
    string compName,
    string ruleCode,
    ProjectInfoModel proj,
    PersonAssignModel assign,
    int pageNum,
    int totalPages)
        {
            // 1. 抬头
            XWPFParagraph p1 = doc.CreateParagraph();
            p1.Alignment = ParagraphAlignment.CENTER;
            XWPFRun r1 = p1.CreateRun();
            r1.SetText("福建省宏实建设工程质量检测有限公司");
            r1.IsBold = true;
            r1.FontSize = 20;
            XWPFParagraph p2 = doc.CreateParagraph();
            p2.Alignment = ParagraphAlignment.CENTER;
            XWPFRun r2 = p2.CreateRun();
            r2.SetText("回弹法检验混凝土抗压强度原始记录表");
            r2.IsBold = true;
            r2.FontSize = 22;
            // 页码
            XWPFParagraph p3 = doc.CreateParagraph();
            p3.Alignment = ParagraphAlignment.RIGHT;
            XWPFRun r3 = p3.CreateRun();
            // Total comes first, then the current page, so totalPages 3 and pageNum 2 give 共3页
            // 第2页.
            r3.SetText($"共{totalPages}页 第{pageNum}页");
            r3.FontSize = 10;
            // 2. 3行概要（字体9号，居中）
            int infoCols = 12;
            // Twelve equal columns of 3846 give a grid that each row splits by merging: row 1 uses
            // 2+2+4+4 columns, row 2 uses 2+2+4+2+2 and row 3 uses 2+4+4+2. After MergeHorizontal
            // the text goes into the first cell of each merged span, which is why SetText targets
            // cells 0, 2, 4, 8 and so on.
            XWPFTable infoTable = doc.CreateTable(3, infoCols);
            int[] infoColWidth = new int[infoCols];
            for (int i = 0; i < infoCols; i++) infoColWidth[i] = 3846;
            infoTable.SetColumnWidths(infoColWidth);
            infoTable.SetTableFontSize(9);
            // 第一行2+2+4+4
            XWPFTableRow row1 = infoTable.GetRow(0);
            infoTable.SetRowAlignment(0, ParagraphAlignment.CENTER);
            infoTable.MergeHorizontal(0, 0, 1);
            row1.GetCell(0).SetText("委托编号：");
            infoTable.MergeHorizontal(0, 2, 3);
            row1.GetCell(2).SetText(proj.EntrustNo);
            infoTable.MergeHorizontal(0, 4, 7);
            row1.GetCell(4).SetText("检验项目：回弹法检验砼抗压强度");
            infoTable.MergeHorizontal(0, 8, 11);
            row1.GetCell(8).SetText("检验依据：" + ruleCode);
            // 第二行2+2+4+2+2
            XWPFTableRow row2 = infoTable.GetRow(1);
            infoTable.SetRowAlignment(1, ParagraphAlignment.CENTER);
            infoTable.MergeHorizontal(1, 0, 1);
            row2.GetCell(0).SetText("检验编号：");
            infoTable.MergeHorizontal(1, 2, 3);
            row2.GetCell(2).SetText("0002");
            infoTable.MergeHorizontal(1, 4, 7);
            row2.GetCell(4).SetText("工程名称：" + proj.ProjectName);
            infoTable.MergeHorizontal(1, 8, 9);
            row2.GetCell(8).SetText("构件尺寸：");
            infoTable.MergeHorizontal(1, 10, 11);
            row2.GetCell(10).SetText("/");
            // 第三行2+4+4+2
            XWPFTableRow row3 = infoTable.GetRow(2);
            infoTable.SetRowAlignment(2, ParagraphAlignment.CENTER);
            string angleText = GetAngleText(para.angle);
            infoTable.MergeHorizontal(2, 0, 1);
            row3.GetCell(0).SetText("测试角度：" + angleText);
            infoTable.MergeHorizontal(2, 2, 5);
            row3.GetCell(2).SetText("构件名称：" + compName);
            string surfaceText = GetSurfaceText(para.ceMian);
            // comSurface and comSmoth are compared only with 1; any other value, 0 included,
            // prints the second label (潮湿 or 粗糙).
            string dryWet = para.comSurface == 1 ? "干燥" : "潮湿";
            string smooth = para.comSmoth == 1 ? "光洁" : "粗糙";
            infoTable.MergeHorizontal(2, 6, 9);
            row3.GetCell(6).SetText($"测面状态：{surfaceText}({dryWet}、{smooth})");
            infoTable.MergeHorizontal(2, 10, 11);
            row3.GetCell(10).SetText("模板类型：" + GetModeText(para.comMode));
            // 3. 核心数据表
            doc.CreateParagraph();
            int validCeQu = para.ceQu;

            // 至少10行数据：不足则补空行
            int dataRowCount = Math.Max(validCeQu, 10);
            int totalCol = 22;          // 编号1 + 回弹16 + Rm1 + 碳化4
            int totalRowN = dataRowCount + 4;      // 2表头 + 测区n + 汇总1 + 签名1

            XWPFTable dataTable = doc.CreateTable(totalRowN, totalCol);
            // Column 0 (area number) and column 17 (Rm) get 300, while columns 1-16 for single
            // readings and 18-20 for carbonation get 200. Column 21 (average) ends at 300 because
            // the assignment after the loop overwrites the 200 the loop gave it.
            int[] colWidthArr = new int[totalCol];
            colWidthArr[0] = 300;
            for (int i = 1; i <= GlobalConst.REBOUND_PER_AREA; i++) colWidthArr[i] = 200;    // 16列回弹数据更细
            colWidthArr[17] = 300;
            for (int i = 18; i <= 21; i++) colWidthArr[i] = 200;   // 碳化数据更细
            colWidthArr[21] = 300;
            dataTable.SetColumnWidths(colWidthArr);
            dataTable.SetTableFontSize(8);      // 数据表更小字号
            // ============ 表头2行 ============
            int rowIndex = 0;
            XWPFTableRow h1 = dataTable.GetRow(rowIndex++);
            dataTable.SetRowAlignment(0, ParagraphAlignment.CENTER);
            dataTable.MergeHorizontal(0, 0, 0);
            h1.GetCell(0).SetText("编号");
            // Header row 1 spans columns 1-16 for rebound readings and 18-21 for carbonation;
            // header row 2 fills in the sub-labels 01..16 and 1, 2, 3, 平均 under those spans.
            dataTable.MergeHorizontal(0, 1, 16);
            h1.GetCell(1).SetText("回 弹 值 R");
            dataTable.MergeHorizontal(0, 17, 17);
            h1.GetCell(17).SetText("修正后\n回弹值");
            dataTable.MergeHorizontal(0, 18, 21);
            h1.GetCell(18).SetText("碳化深度值(mm)");
            // 第二表头行：测区、01~16、Rm、1、2、3、平均
            XWPFTableRow h2 = dataTable.GetRow(rowIndex++);
            dataTable.SetRowAlignment(1, ParagraphAlignment.CENTER);
            h2.GetCell(0).SetText("测区");
            for (int i = 1; i <= GlobalConst.REBOUND_PER_AREA; i++)
                h2.GetCell(i).SetText(i.ToString("00"));
            h2.GetCell(17).SetText("Rm");
            // 碳化子列：1、2、3、平均
            h2.GetCell(18).SetText("1");
            h2.GetCell(19).SetText("2");
            h2.GetCell(20).SetText("3");
            h2.GetCell(21).SetText("平均");
            // ============ 1~n 测区数据 ============
            for (int i = 0; i < dataRowCount; i++)
            {
                XWPFTableRow dataRow = dataTable.GetRow(rowIndex++);
                dataTable.SetRowAlignment(rowIndex - 1, ParagraphAlignment.CENTER);
                dataRow.GetCell(0).SetText((i + 1).ToString());
                // Only rows below ceQu read data. Padded rows take the else branch and never index
                // item.cq, cq_avg or carb.Area, so those arrays need only ceQu entries.
                if (i < validCeQu)
                {
                    // item.cq holds all readings back to back, REBOUND_PER_AREA per area; with 16
                    // per area, area 3 (i = 2) reads indexes 32 through 47.
                    int start = i * GlobalConst.REBOUND_PER_AREA;
                    // 16个回弹值
                    for (int j = 0; j < GlobalConst.REBOUND_PER_AREA; j++)
                    {
                        // Points at or beyond para.pnt print "--" without reading the array, so
                        // with pnt = 10, columns 11-16 of every filled row are dashes.
                        if (j < para.pnt)
                            dataRow.GetCell(j + 1).SetText(item.cq[start + j].ToString());
                        else
                            dataRow.GetCell(j + 1).SetText("--");
                    }
                    // 修正后回弹值
                    dataRow.GetCell(17).SetText(item.cq_avg[i].ToString("0.0"));
                    // 碳化1、2、3、平均
                    carbonOneDef carb = para.carb.Area[i];
                    // Carbonation entry i supplies three readings c[0..2] and their avg, each
                    // printed with one decimal like the corrected rebound value in column 17.
                    dataRow.GetCell(18).SetText(carb.c[0].ToString("0.0"));
                    dataRow.GetCell(19).SetText(carb.c[1].ToString("0.0"));
                    dataRow.GetCell(20).SetText(carb.c[2].ToString("0.0"));
                    dataRow.GetCell(21).SetText(carb.avg.ToString("0.0"));
                }
                else
                {
                    // 空行补短横杠
                    for (int j = 1; j <= GlobalConst.REBOUND_PER_AREA; j++) dataRow.GetCell(j).SetText("--");
                    dataRow.GetCell(17).SetText("--");
                    dataRow.GetCell(18).SetText("--");
                    dataRow.GetCell(19).SetText("--");
                    dataRow.GetCell(20).SetText("--");
                    dataRow.GetCell(21).SetText("--");
                }
            }
            // ============ 汇总行 ============
            XWPFTableRow sumRow = dataTable.GetRow(rowIndex++);
            dataTable.SetRowAlignment(rowIndex - 1, ParagraphAlignment.CENTER);
            // 0~6
            dataTable.MergeHorizontal(rowIndex - 1, 0, 6);
            // The calibration values come from the form's combo boxes at export time, not from the
            // record, so every page in one export shows the same pair; 78 is used only when Text
            // is null.
            sumRow.GetCell(0).SetText("测试前率定值：" + (cbxRateFront.Text ?? "78"));
            // 7 ~13
            dataTable.MergeHorizontal(rowIndex - 1, 7, 13);
            sumRow.GetCell(7).SetText("测试后率定值：" + (cbxRateBack.Text ?? "78"));
            // 14~17
            dataTable.MergeHorizontal(rowIndex - 1, 14, 17);
            string avgQd = item.qianDu_avg.ToString("0.0");
            sumRow.GetCell(14).SetText("平均值(MPa)：" + avgQd);
            // 18~21
            dataTable.MergeHorizontal(rowIndex - 1, 18, 21);
            // The mean is printed with one decimal and the standard deviation with two. Both come
            // from precomputed values on item and are not recomputed from the table.
            string stdDev = item.qianDu_delta.ToString("0.00");
            sumRow.GetCell(18).SetText("标准差：" + stdDev);

            // ============ 最后一行：校核 + 检验 ============
            XWPFTableRow lastRow = dataTable.GetRow(rowIndex++);
            dataTable.SetRowAlignment(rowIndex - 1, ParagraphAlignment.CENTER);

            // 校核（合并0~10列）
            dataTable.MergeHorizontal(rowIndex - 1, 0, 10);
            // The signature row splits into columns 0-10 for the checker and 11-21 for the tester,
            // with text in the first cell of each span.
            lastRow.GetCell(0).SetText("校核：" + assign.ReCheckPerson);

            // 检验（合并11~21列）
            dataTable.MergeHorizontal(rowIndex - 1, 11, 21);
            lastRow.GetCell(11).SetText("检验：" + assign.TestPerson1);

            // 分页
            doc.CreateParagraph().CreateRun().AddBreak(BreakType.PAGE);
        }
        /// <summary>
        /// Maps the test angle to a label. Any value not listed prints 水平0°, the same as
        /// HORIZONTAL.
        /// </summary>
        private string GetAngleText(AngleType angle)
        {
            switch (angle)
            {
                case AngleType.HORIZONTAL: return "水平0°";
                case AngleType.UP_90: return "向上90°";
                case AngleType.UP_60: return "向上60°";
                case AngleType.UP_45: return "向上45°";
                case AngleType.UP_30: return "向上30°";
                case AngleType.DOWN_30: return "向下30°";
                case AngleType.DOWN_45: return "向下45°";
                case AngleType.DOWN_60: return "向下60°";
                case AngleType.DOWN_90: return "向下90°";
                default: return "水平0°";
            }
        }

        /// <summary>
        /// Any surface value not listed prints 侧面, the same as SIDE.
        /// </summary>
        private string GetSurfaceText(SurfaceType surface)
        {
            switch (surface)
            {
                case SurfaceType.SIDE: return "侧面";
                case SurfaceType.TOP: return "表面";
                case SurfaceType.BOTTOM: return "底面";
                default: return "侧面";
            }
        }

        /// <summary>
        /// Formwork codes 1-3 map to steel, aluminium and wood labels; 0 and any code above 3 print
        /// 其他.
        /// </summary>
        private string GetModeText(byte mode)
        {
            switch (mode)
            {
                case 1: return "钢模";
                case 2: return "铝模";
                case 3: return "木模";
                default: return "其他";
            }
        }

        /// <summary>
        /// Component type codes 1-5 map to beam, column, wall, slab and pile-cap labels; any other
        /// code, 0 included, prints 其他.
        /// </summary>
        private string GetCompTypeName(byte type)
        {
            switch (type)
            {
                case 1: return "梁";
                case 2: return "柱";
                case 3: return "墙";
                case 4: return "板";
                case 5: return "承台";
                default: return "其他";
            }
        }
        /// <summary>
        /// Writes the default flat Excel export: a header row, then for each selected record one
        /// row per test area and one summary row. Two records with 10 and 6 areas give 1 + 11 + 7 =
        /// 19 rows. excelRow is the row cursor shared across records and advances on each
        /// CreateRow. The workbook replaces any existing file at savePath and is then closed;
        /// exceptions pass to the caller.
        /// </summary>
        private void ExportExcelReport(List<int> selIdxList, string savePath)
        {
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("回弹检测数据");
            int excelRow = 0;

            // 表头
            string[] heads = new string[]{
    "构件名称", "测区", "回弹1~16", "碳化1/2/3",
    "平均碳化", "平均回弹", "角度修正", "面修正",
    "测区强度", "推定强度"
};
            IRow headRow = sheet.CreateRow(excelRow++);
            for (int i = 0; i < heads.Length; i++)
            {
                headRow.CreateCell(i).SetCellValue(heads[i]);
            }
            foreach (int idx in selIdxList)
            {
                var item = _allRecords[idx];
                var para = item.para;
                // gjName is stored as signed bytes, converted to text once per record and repeated
                // in column 0 of each area row.
                string name = BinStructHelper.SByteToString(para.gjName);
                int area = para.ceQu;
                for (int i = 0; i < area; i++)
                {
                    IRow dataRow = sheet.CreateRow(excelRow++);
                    // 构件名称（每行重复）
                    dataRow.CreateCell(0).SetCellValue(name);
                    dataRow.CreateCell(1).SetCellValue(i + 1);
                    // 16个回弹值
                    int start = i * GlobalConst.REBOUND_PER_AREA;
                    // One area's readings are joined into a single comma-separated cell. Skip and
                    // Take stop at the array end, so a short cq yields fewer values instead of an
                    // error.
                    string rebound = string.Join(",", item.cq.Skip(start).Take(GlobalConst.REBOUND_PER_AREA));
                    dataRow.CreateCell(2).SetCellValue(rebound);

                    // 碳化三个值 + 平均
                    var carb = para.carb.Area[i];
                    // The three carbonation readings share one text cell with one decimal each,
                    // while the average and the correction columns are written as numbers.
                    dataRow.CreateCell(3).SetCellValue($"{carb.c[0]:0.0},{carb.c[1]:0.0},{carb.c[2]:0.0}");
                    dataRow.CreateCell(4).SetCellValue(carb.avg);
                    dataRow.CreateCell(5).SetCellValue(item.cq_avg[i]);
                    dataRow.CreateCell(6).SetCellValue(item.angle_corr[i]);
                    dataRow.CreateCell(7).SetCellValue(item.surface_corr[i]);
                    // Strength values are written from their str text, so these cells hold text,
                    // not numbers.
                    dataRow.CreateCell(8).SetCellValue(item.qianDu_Area[i].str);
                    dataRow.CreateCell(9).SetCellValue(item.qianDu_value.str);
                }
                // 批次总计
                IRow sumRow = sheet.CreateRow(excelRow++);
                sumRow.CreateCell(0).SetCellValue($"【{name}汇总】推定强度：{item.qianDu_value.str:0.0}");
            }
            // 自动列宽
            for (int i = 0; i < heads.Length; i++)
            {
                // AutoSizeColumn runs after all rows exist because it measures each column's
                // current contents.
                sheet.AutoSizeColumn(i);
            }
            // 保存
            using (FileStream fs = new FileStream(savePath, FileMode.Create))
            {
                workbook.Write(fs);
            }
            workbook.Close();
        }
        /// <summary>
        /// Pending grid edits are ended and committed first, so a checkbox the user just ticked is
        /// in the cell value before it is read; otherwise the last click could be missed.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            if (dgvComponent.IsCurrentCellInEditMode)
                dgvComponent.EndEdit();
            dgvComponent.CommitEdit(DataGridViewDataErrorContexts.Commit);
            List<int> selIdxList = new List<int>();
            // Collects the grid positions of checked rows and skips the new-row placeholder.
            // ExportExcelReport uses these positions directly as indexes into _allRecords, so grid
            // order must match record order.
            for (int i = 0; i < dgvComponent.Rows.Count; i++)
            {
                DataGridViewRow row = dgvComponent.Rows[i];
                if (row.IsNewRow) continue;
                object val = row.Cells["check"].Value;
                // A null cell counts as unchecked.
                if (val != null && Convert.ToBoolean(val))
                    selIdxList.Add(i);
            }
            if (selIdxList.Count == 0)
            {
                MessageBox.Show("请先勾选需要导出的构件记录！");
                return;
            }
            string exportFormat;
            // The format string is read before the dialog is disposed. Cancelling ends the handler
            // with nothing written.
            using (FrmExportSelect fes = new FrmExportSelect())
            {
                if (fes.ShowDialog() != DialogResult.OK) return;
                exportFormat = fes.SelectedFormat;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            // Format names are matched with Contains in a fixed order, and the export chain below
            // repeats that order. A new format needs a branch in both chains, or it gets the
            // default Excel filter or the default Excel exporter.
            if (exportFormat.Contains("Word格式一"))
            {
                sfd.Filter = "Word文档(*.docx)|*.docx";
                sfd.FileName = "回弹检测报告_Word格式一.docx";
            }
            else if (exportFormat.Contains("Word格式二"))
            {
                sfd.Filter = "Word文档(*.docx)|*.docx";
                sfd.FileName = "回弹检测报告_Word格式二.docx";
            }
            else if (exportFormat.Contains("Word格式三"))
            {
                sfd.Filter = "Word文档(*.docx)|*.docx";
                sfd.FileName = "回弹检测报告_Word格式三.docx";
            }
            else if (exportFormat.Contains("构件汇总表"))
            {
                sfd.Filter = "Excel表格(*.xlsx)|*.xlsx";
                sfd.FileName = "构件汇总表.xlsx";
            }
            else if (exportFormat.Contains("安徽-合肥-evnetro-记录"))
            {
                sfd.Filter = "Word文档(*.docx)|*.docx";
                sfd.FileName = "安徽-合肥-evnetro-记录.docx";
            }
            else if (exportFormat.Contains("安徽-合肥-evnetro-批处理"))
            {
                sfd.Filter = "Excel表格(*.xlsx)|*.xlsx";
                sfd.FileName = "安徽-合肥-evnetro-批处理.xlsx";
            }
            else if (exportFormat.Contains("福建-泉州-evdevan-记录"))
            {
                sfd.Filter = "Word文档(*.docx)|*.docx";
                sfd.FileName = "福建-泉州-evdevan-记录.docx";
            }
            else if (exportFormat.Contains("回弹强度汇总版"))
            {
                sfd.Filter = "Word文档(*.docx)|*.docx";
                sfd.FileName = "回弹强度汇总版.docx";
            }
            else
            {
                sfd.Filter = "Excel表格(*.xlsx)|*.xlsx";
                sfd.FileName = "回弹检测数据.xlsx";
            }
            if (sfd.ShowDialog() != DialogResult.OK) return;
            string savePath = sfd.FileName;
            // Any exception from an exporter, file errors included, is caught and its message
            // shown. The success box appears only after the exporter returns.
            try
            {
                if (exportFormat.Contains("Word格式一"))
                {
                    ExportWord1Report(selIdxList, savePath);
                }
                else if (exportFormat.Contains("Word格式二"))
                {
                    ExportWord2Report(selIdxList, savePath);
                }
                else if (exportFormat.Contains("Word格式三"))
                {
                    ExportWord3Report(selIdxList, savePath);
                }
                else if (exportFormat.Contains("构件汇总表"))
                {
                    ExportExcelReport_HuiZongList(selIdxList, savePath);
                }
                else if (exportFormat.Contains("安徽-合肥-evnetro-记录"))
                {
                    ExportWord2Report_SelteTra(selIdxList, savePath);
                }
                else if (exportFormat.Contains("安徽-合肥-evnetro-批处理"))
                {
                    ExportExcelReport_SelteTraBatch(selIdxList, savePath);
                }
                else if (exportFormat.Contains("福建-泉州-evdevan-记录"))
                {
                    ExportWordReport_AldaRo(selIdxList, savePath);
                }
                else if (exportFormat.Contains("回弹强度汇总版"))
                {
                    ExportWordReport_HuiZong(selIdxList, savePath);
                }
                else
                {
                    ExportExcelReport(selIdxList, savePath);
                }
                MessageBox.Show("报表导出完成！路径：" + savePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Errors from creating or showing the modal project-info form are shown with message and
        /// stack trace, and the form is disposed when it closes.
        /// </summary>
        private void btnProjectInfo_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmProjectInfo fpi = new FrmProjectInfo())
                    fpi.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开工程信息窗体异常：\r\n" + ex.Message + "\r\n\r\n堆栈：\r\n" + ex.StackTrace,
                                "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the person-info form modally, owned by this window, and disposes it on close.
        /// </summary>
        private void btnPersonInfo_Click(object sender, EventArgs e)
        {
            using (FrmPersonInfo fpi = new FrmPersonInfo())
            {
                fpi.ShowDialog(this);
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("软件: V1.0.7\n\n合肥卓林电子科技有限公司\n版权所有 (C) 2026",
                            "回弹仪数据分析软件",
                            MessageBoxButtons.OK);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {

        }

        private void dgvDebound_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Writes a 4-byte length, then the UTF-8 bytes. Null and empty both write length 0, so
        /// ReadString returns "" for either and null does not round-trip; "ab" writes 2 followed by
        /// two bytes.
        /// </summary>
        private static void WriteString(BinaryWriter bw, string s)
        {
            byte[] bs = string.IsNullOrEmpty(s) ? new byte[0] : Encoding.UTF8.GetBytes(s);
            bw.Write(bs.Length);
            if (bs.Length > 0) bw.Write(bs);
        }
        /// <summary>
        /// Reads the Int32 length written by WriteString. Zero or a negative length returns ""
        /// without reading further; otherwise len bytes are read and decoded. Reads must follow the
        /// same order as the writes.
        /// </summary>
        private static string ReadString(BinaryReader br)
        {
            int len = br.ReadInt32();
            if (len <= 0) return "";
            byte[] bs = br.ReadBytes(len);
            return Encoding.UTF8.GetString(bs);
        }

        /// <summary>
        /// Disposes designer components only when called through Dispose rather than a finalizer,
        /// then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
