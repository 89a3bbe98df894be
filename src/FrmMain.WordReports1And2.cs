/*
 * Builds Word (.docx) test reports for rebound-hammer concrete strength records through NPOI's
 * XWPF model, in two page layouts. Each export method walks the selected indices into _allRecords
 * and appends one page per record: a centred title, a raw-reading table sized to the record's area
 * count, a strength calculation table with result rows, and a signature line, ending with a page
 * break. Per-record values come from the record and its para block, and the rule name and standard
 * code come from a native lookup. Project, tester, instrument and surface-condition text comes
 * from shared project data and the form's controls, so it repeats unchanged on every page. The
 * document is built in memory and written to the target path once, after the loop.
 */
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using static ReboundAnalyzer.NpoiTableExt;
using static ReboundAnalyzer.PaginationHelper;
namespace ReboundAnalyzer
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Writes the first layout, which keeps a separate component-number column beside the area
        /// numbers and puts ambient temperature and calibration values in the footer rows. An empty
        /// list still saves a document with no content, and a repeated index yields a repeated
        /// page.
        /// </summary>
        private void ExportWord1Report(List<int> selIdxList, string savePath)
        {
            // One document collects every page and the file is opened only after the loop, so an
            // exception part-way through leaves any existing file at savePath as it was.
            XWPFDocument doc = new XWPFDocument();
            foreach (var idx in selIdxList)
            {
                // idx must be a valid index into _allRecords. rec supplies the flat reading array,
                // averages, corrections and strengths, while para holds per-record settings such
                // as area count, points per area and carbonation readings.
                var rec = _allRecords[idx];
                var para = rec.para;
                
                // The component name is stored as a signed-byte buffer and converted to a string
                // for the third header row.
                string compName = BinStructHelper.SByteToString(para.gjName);
          
                string ruleName;
                string ruleCode;
                // The native call receives a caller-allocated one-element array, and only element
                // 0 is read back; its name and code feed the result row and the standard row of
                // the second table.
                var ruleArray = new csGlobal.ruleDef[1];
                ReboundDll.ht_func_get_rule_dll(rec.para.guiChen, ruleArray);
                ruleName = BinStructHelper.SByteToString(ruleArray[0].RuleName);
                ruleCode = BinStructHelper.SByteToString(ruleArray[0].RuleCode);

                XWPFParagraph p = doc.CreateParagraph();
                p.Alignment = ParagraphAlignment.CENTER;

                XWPFRun r1 = p.CreateRun();
                r1.SetText("回弹法测试原始记录表");
                r1.IsBold = true;
                r1.FontSize = 24;

                
                // An empty paragraph leaves a blank line between the title and the first table.
                doc.CreateParagraph();
                // The 7 fixed rows are header rows 0–4 plus a surface-condition row and an
                // instrument row after the data block. For example, ceQu = 5 gives minRow 10 and
                // 17 rows, with areas 1–5 filled and rows 10–14 dashed, while ceQu = 12 gives
                // minRow 12 and 19 rows.
                int rows = 7;
                int cols = 23;
                int ceQu = para.ceQu;
                int minRow = 10; // 确保 空表有10个行弹
                if (minRow < ceQu)
                    minRow = ceQu;
                rows += minRow;
                XWPFTable tableKs = doc.CreateTable(rows, cols, null);
                //用int数组SetColumnWidths存储每个格子的宽度
                int[] colWidths = { 800, 300, 240, 240, 240, 240, 240, 240, 240, 240
                    , 240, 240, 240, 240, 240, 240, 240, 240, 400, 240, 240, 240, 240};//每个格子的宽度
                // The 23 widths map one-to-one onto the 23 columns: the widest column 0 holds
                // labels and the component number, 1 holds area numbers, 2–17 hold readings, the
                // wider 18 holds the average, and 19–22 hold carbonation values.
                SetColumnWidths(tableKs, colWidths);
                //开始构造当前页的表头：
                //第0行：
                var fixRow = tableKs.GetRow(0);
                // Header rows 0–2 split into four merged spans: label 0–1, value 2–12, label 13–15
                // and value 16–22. Each SetText targets the first column of its span.
                MergeHorizontal(tableKs, 0, 0, 1);
                fixRow.GetCell(0).SetText("工程名称");
                MergeHorizontal(tableKs, 0, 2, 12);
                // Project name, entrust unit and entrust number come from the current project, so
                // they are identical on every page.
                fixRow.GetCell(2).SetText(GlobalProjectData.CurrentProject.ProjectName);

                MergeHorizontal(tableKs, 0, 13, 15);
                fixRow.GetCell(13).SetText("设计等级");
                MergeHorizontal(tableKs, 0, 16, 22);
                fixRow.GetCell(16).SetText(BinStructHelper.SByteToString(para.level));

                //第1行
                fixRow = tableKs.GetRow(1);
                MergeHorizontal(tableKs, 1, 0, 1);
                fixRow.GetCell(0).SetText("委托单位");
                MergeHorizontal(tableKs, 1, 2, 12);
                fixRow.GetCell(2).SetText(GlobalProjectData.CurrentProject.EntrustUnit);

                MergeHorizontal(tableKs, 1, 13, 15);
                fixRow.GetCell(13).SetText("委托编号");
                MergeHorizontal(tableKs, 1, 16, 22);
                fixRow.GetCell(16).SetText(GlobalProjectData.CurrentProject.EntrustNo);
                //第2行
                fixRow = tableKs.GetRow(2);
                MergeHorizontal(tableKs, 2, 0, 1);
                fixRow.GetCell(0).SetText("构件名称");
                MergeHorizontal(tableKs, 2, 2, 12);
                fixRow.GetCell(2).SetText(compName);

                MergeHorizontal(tableKs, 2, 13, 15);
                fixRow.GetCell(13).SetText("浇筑日期");
                MergeHorizontal(tableKs, 2, 16, 22);
                // The cast date comes from the form's picker and is shared by all records, while
                // the day count is the record's own para.date. For example, para.date 28 appends "
                // (28天)".
                string strDate = dtpCast.Value.ToString("yyyy-MM-dd")
                    + " (" + para.date.ToString() + "天)";
                fixRow.GetCell(16).SetText(strDate);

                //第3行
                fixRow = tableKs.GetRow(3);
                // Row 3 spans 2–18, covering all reading columns plus the average column, and
                // 19–22 over the carbonation columns.
                SetRowAlignment(tableKs, 3, ParagraphAlignment.CENTER);
                MergeHorizontal(tableKs, 3, 0, 1);
                fixRow.GetCell(0).SetText("构件");
                MergeHorizontal(tableKs, 3, 2, 18);
                fixRow.GetCell(2).SetText("原始回弹值 Ri");
                MergeHorizontal(tableKs, 3, 19, 22);
                fixRow.GetCell(19).SetText("碳化深度");

                fixRow = tableKs.GetRow(4);
                SetRowAlignment(tableKs, 4, ParagraphAlignment.CENTER);
                // One label goes into each column, so strTitle must have exactly cols (23)
                // entries, or the loop would index past its end.
                string[] strTitle = new string[]{
                    "编号","测区","01 ","02 ","03 ","04 ","05 ","06 ","07 ","08 ","09 ","10 ","11 ","12 ","13 ","14 " ,"15 " ,"16 "
                    ,"平均" ,"碳化1","碳化2", "碳化3", "平均"};
                for (int i = 0; i < cols; i++)
                {
                    fixRow.GetCell(i).SetText(strTitle[i]);
                }
                //第5行开始的数据行：
                fixRow = tableKs.GetRow(5);
                SetRowAlignment(tableKs, 5, ParagraphAlignment.CENTER);
                // The component number is written once, into row 5; the vertical merge after the
                // loop stretches that cell over every data row.
                fixRow.GetCell(0).SetText(BinStructHelper.SByteToString(para.compNo));
                // Data rows run from 5 to 4 + minRow. Each shows its area number in column 1, then
                // either readings or placeholders, depending on whether i is below ceQu.
                for (int i = 0; i < minRow; i++)
                {
                    int iRow = 5 + i;
                    var row = tableKs.GetRow(iRow);
                    SetRowAlignment(tableKs, iRow, ParagraphAlignment.CENTER);
                    row.GetCell(1).SetText((i + 1).ToString());
                    // Readings are stored flat, REBOUND_PER_AREA per area, so area i starts at i
                    // times that constant, and reading j goes into cell j + 2.
                    int OneCeQuDataIdx = i * csGlobal.GlobalConst.REBOUND_PER_AREA;

                    if (i < ceQu)
                    {
                        for (int j = 0; j < csGlobal.GlobalConst.REBOUND_PER_AREA; j++)
                        {
                            // Only the first para.pnt readings of an area are printed, and later
                            // positions show "--". The loop bound caps the count even if pnt is
                            // larger.
                            if (j < para.pnt)
                            {
                                int ce = rec.cq[OneCeQuDataIdx + j];
                                row.GetCell(j + 2)
                                .SetText(ce.ToString());
                            }
                            else
                            {
                                row.GetCell(j + 2)
                                .SetText("--");
                            }
                        }
                        // The average, the three carbonation depths and their average are indexed
                        // by i, so these arrays must hold at least ceQu entries.
                        row.GetCell(18)
                        .SetText(rec.cq_avg[i].ToString("0.0"));

                        var carbArea = para.carb.Area[i];
                        row.GetCell(19)
                        .SetText(carbArea.c[0].ToString("0.0"));
                        row.GetCell(20)
                        .SetText(carbArea.c[1].ToString("0.0"));
                        row.GetCell(21)
                        .SetText(carbArea.c[2].ToString("0.0"));
                        row.GetCell(22)
                        .SetText(carbArea.avg.ToString("0.0"));
                    }
                    else
                    {
                        // Rows past ceQu only pad the form to minRow rows.
                        for (int j = 0; j < csGlobal.GlobalConst.REBOUND_PER_AREA; j++)
                        {
                            row.GetCell(j + 2)
                            .SetText("--");
                        }
                        row.GetCell(18)
                        .SetText("---");
                        row.GetCell(19)
                        .SetText("---");
                        row.GetCell(20)
                        .SetText("---");
                        row.GetCell(21)
                        .SetText("---");
                        row.GetCell(22)
                        .SetText("---");
                    }
                }


                // minRow is at least 10 here, so column 0 is always merged across every data row.
                // The member number, written into row 5, then spans the whole block.
                if (minRow > 1)
                {
                    //在第0列合并 5行 到 (5+空行数-1)
                    MergeVertical(tableKs, 5, 5 + minRow - 1, 0);
                }
                //第(5+空行数) 行 ：测试面状况
                int iRow2 = 5 + minRow;
                // This row sits right after the data block. For example, minRow 10 puts it at row
                // 15 and the instrument row at 16, the last of the 17 rows.
                var row2 = tableKs.GetRow(iRow2);
                //测试面状况合并 0到11的格子
                MergeHorizontal(tableKs, iRow2, 0, 11);
                string strSide = cbxSide.Text;
                string strDir = cbxDir.Text;
                string strDryWet = cbxDryWet.Text;
                string strSmooth = cbxSmooth.Text;
                // Joins four combobox values, with a degree sign after the direction. They come
                // from the form, not the record, so every page shows the same text.
                string strText = "测试面状况：" + strSide + "、" + strDir + "°"
                    + "、" + strDryWet + "、" + strSmooth;
                row2.GetCell(0).SetText(strText);
                //上岗证 合并 12 到 18
                MergeHorizontal(tableKs, iRow2, 12, 18);
                // The certificate number is looked up by the name of the first test person in the
                // current assignment.
                string tester = GlobalPersonData.GetCertNoByName(GlobalPersonData.CurrentAssign.TestPerson1);
                row2.GetCell(12).SetText("上岗证号：" + tester);
                //环境温度 合并19到22
                MergeHorizontal(tableKs, iRow2, 19, 22);
                // This layout places ambient temperature in the footer; the second layout moves it
                // to the first header row instead.
                row2.GetCell(19).SetText($"环境温度：{GlobalProjectData.CurrentProject.EnvTemp}℃");

                int iRow3 = iRow2 + 1;
                var row3 = tableKs.GetRow(iRow3);

                //回弹仪型号：0到4 合并  文本框
                MergeHorizontal(tableKs, iRow3, 0, 4);
                string strText3 = "回弹仪型号：" + txtDevModel.Text;
                row3.GetCell(0).SetText(strText3);
                //回弹仪编号：5到11 合并  文本框
                MergeHorizontal(tableKs, iRow3, 5, 11);
                strText3 = "回弹仪编号：" + txtDevNo.Text;
                row3.GetCell(5).SetText(strText3);
                //检定证号：12到17  
                MergeHorizontal(tableKs, iRow3, 12, 17);
                strText3 = "检定证号：" + txtDevCheck.Text;
                row3.GetCell(12).SetText(strText3);
                //率定值(前/后)：18到22 列表
                MergeHorizontal(tableKs, iRow3, 18, 22);
                //获取combobox 设置 率定值(前/后)
                string strC1 = cbxRateFront.Text;
                // The calibration cell reads front/back from two comboboxes, for example
                // "率定值(前/后)：a/b".
                string strC2 = cbxRateBack.Text;
                strText3 = "率定值(前/后)：" + strC1 + "/" + strC2;
                row3.GetCell(18).SetText(strText3);

                // A blank paragraph separates the first table from the second heading, which uses
                // a smaller font size than the page title.
                doc.CreateParagraph();
                //回弹法混凝土强度计算表：paragraph 生成第二个表
                XWPFParagraph p2 = doc.CreateParagraph();
                p2.Alignment = ParagraphAlignment.CENTER;

                XWPFRun r2 = p2.CreateRun();
                r2.SetText("回弹法混凝土强度计算表");
                r2.IsBold = true;
                r2.FontSize = 18;

                doc.CreateParagraph();
                // The four fixed rows are the header, a parameter row, a strength row and a
                // standard row. The same minRow data rows as the first table keep both tables
                // listing the same areas, padding included.
                rows = 4;//一共n行，
                cols = 8;
                ceQu = para.ceQu;
                rows += minRow;

                int row4 = 0;
                XWPFTable tableJs = doc.CreateTable(rows, cols, null);
                //获取第一行：
                var row4Title = tableJs.GetRow(row4);
                SetRowAlignment(tableJs, row4, ParagraphAlignment.CENTER);

                string[] strTitle2 = new string[]{
                    "测区","  平均回弹  ","  角度修正  ","  测面修正  ","  换算强度  "
                    ,"  泵送修正  " ,"  测区强度  " ,"  芯样强度  "
                    };
                // The bound 8 matches both cols and the length of strTitle2.
                for (int i = 0; i < 8; i++)
                {
                    row4Title.GetCell(i).SetText(strTitle2[i]);
                }

                row4 = 1;
                // Data row i + 1 describes area i + 1: average rebound, angle correction and
                // surface correction in columns 1–3.
                for (int i = 0; i < minRow; i++)
                {
                    //填入数据
                    row4 = i + 1;
                    var row = tableJs.GetRow(row4);
                    SetRowAlignment(tableJs, row4, ParagraphAlignment.CENTER);
                    row.GetCell(0).SetText((i + 1).ToString());
                    if (i < ceQu)
                    {
                        row.GetCell(1)
                        .SetText(rec.cq_avg[i].ToString("0.0"));
                        row.GetCell(2)
                    .SetText(rec.angle_corr[i].ToString("0.0"));
                        row.GetCell(3)
                    .SetText(rec.surface_corr[i].ToString("0.0"));
                        //强度1行
                        if (rec.qianDu_Area[i].overMaxMin == -1)
                        {
                            // overMaxMin -1 prefixes "<", 1 prefixes ">", and any other value
                            // prints the number alone. For example, str 10.0 with -1 gives
                            // "<10.0".
                            row.GetCell(4)
                            .SetText("<" + rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        else if (rec.qianDu_Area[i].overMaxMin == 1)
                        {
                            row.GetCell(4)
                            .SetText(">" + rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        else
                        {
                            row.GetCell(4)
                        .SetText(rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        // Column 5 is always "0.0" and column 7 always "---" for filled rows.
                        // Column 6 repeats the same prefixed strength as column 4.
                        row.GetCell(5)
                    .SetText("0.0");
                        if (rec.qianDu_Area[i].overMaxMin == -1)
                        {
                            row.GetCell(6)
                            .SetText("<" + rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        else if (rec.qianDu_Area[i].overMaxMin == 1)
                        {
                            row.GetCell(6)
                            .SetText(">" + rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        else
                        {
                            row.GetCell(6)
                        .SetText(rec.qianDu_Area[i].str.ToString("0.0"));
                        }

                        row.GetCell(7)
                        .SetText("---");
                    }
                    else
                    {
                        row.GetCell(1)
                        .SetText("---");
                        row.GetCell(2)
                    .SetText("---");
                        row.GetCell(3)
                    .SetText("---");

                        row.GetCell(4)
                    .SetText("---");
                        row.GetCell(5)
                    .SetText("---");
                        row.GetCell(6)
                    .SetText("---");
                        row.GetCell(7)
                        .SetText("---");
                    }
                }
                // Column 0 of this row and the next is merged vertically under one label. Columns
                // 1–7 of each row are merged horizontally to hold one line of text.
                int fixRow1 = 1 + minRow;
                var row8 = tableJs.GetRow(fixRow1);
                SetRowAlignment(tableJs, fixRow1, ParagraphAlignment.CENTER);
                MergeVertical(tableJs, fixRow1, fixRow1 + 1, 0);
                row8.GetCell(0).SetText("推定结果");
                MergeHorizontal(tableJs, fixRow1, 1, cols - 1);
                // The pump wording comes from the form checkbox, shared by all pages, while the
                // correction comes from the record. For example, rule R, an unchecked box and 1.5
                // give "R  非泵送  修正量= 1.5MPa  ".
                string pump = chkPump.Checked ? "泵送" : "非泵送";
                string text = ruleName + "  "
                    + pump
                    + "  修正量= " + para.coreCorrect.ToString("0.0") + "MPa  ";
                row8.GetCell(1).SetText(text);

                fixRow1 = 1 + minRow + 1;
                var row9 = tableJs.GetRow(fixRow1);
                MergeHorizontal(tableJs, fixRow1, 1, cols - 1);
                // When overMaxMin is -1 or 1, the estimated and minimum strengths get "<" or ">".
                // When it is 2, they print plainly. In all three cases, mean and standard
                // deviation show "---". Any other value prints every statistic, with the deviation
                // to two decimals.
                if (rec.qianDu_value.overMaxMin == -1)
                {
                    text = $"推定强度: < {rec.qianDu_value.str:0.0}MPa  " +
                        $"平均强度: ---  " +
                    $"最小强度: < {rec.qianDu_min:0.0}MPa  " +
                    $"标准差: --- ";
                }
                else if (rec.qianDu_value.overMaxMin == 1)
                {
                    text = $"推定强度: > {rec.qianDu_value.str:0.0}MPa  " +
                    $"平均强度: ---  " +
                    $"最小强度: > {rec.qianDu_min:0.0}MPa  " +
                    $"标准差: --- ";
                }
                else if (rec.qianDu_value.overMaxMin == 2)
                {
                    text = $"推定强度:  {rec.qianDu_value.str:0.0}MPa  " +
                       $"平均强度: ---  " +
                   $"最小强度:  {rec.qianDu_min:0.0}MPa  " +
                   $"标准差: --- ";
                }
                else
                {
                    text = $"推定强度: {rec.qianDu_value.str:0.0}MPa  " +
                    $"平均强度: {rec.qianDu_avg:0.0}MPa  " +
                    $"最小强度: {rec.qianDu_min:0.0}MPa  " +
                    $"标准差: {rec.qianDu_delta:0.00}MPa";
                }

                row9.GetCell(1).SetText(text);

                // The last table row, at 3 + minRow, holds the standard code; the ?? turns a null
                // code into an empty string.
                fixRow1 = 1 + minRow + 2;
                var row10 = tableJs.GetRow(fixRow1);
                SetRowAlignment(tableJs, fixRow1, ParagraphAlignment.CENTER);
                row10.GetCell(0).SetText("执行标准");
                MergeHorizontal(tableJs, fixRow1, 1, cols - 1);

                text = ruleCode ?? "";
                row10.GetCell(1).SetText(text);

                // The signature line is centred with zero spacing. The test date comes from
                // dtpTest and is written with year, month and day markers.
                doc.CreateParagraph();
                XWPFParagraph signPara = doc.CreateParagraph();
                signPara.Alignment = ParagraphAlignment.CENTER;
                signPara.SpacingAfter = 0;
                signPara.SpacingBefore = 0;
                XWPFRun signRun = signPara.CreateRun();
                signRun.SetText($"检测：________ 见证人：________ " +
                    $"审核：________ 检测日期：{dtpTest.Value:yyyy年MM月dd日}");
                signRun.FontSize = 12;

                // A page break after every record, the last included, makes each record start on a
                // new page.
                doc.CreateParagraph().CreateRun().AddBreak(BreakType.PAGE);
            }
            // FileMode.Create replaces any existing file. The using block closes the stream right
            // after writing, before the document itself is closed.
            using (var fs = new FileStream(savePath, FileMode.Create))
                doc.Write(fs);

            doc.Close();
        }
       
        /// <summary>
        /// Same page structure and data as the first layout, with these differences. The top header
        /// row shows ambient temperature instead of the project name. Label spans run 13–16.
        /// Columns 0–1 merge into one area-number column, with no component number. The footer rows
        /// drop the temperature and calibration cells.
        /// </summary>
        private void ExportWord2Report(List<int> selIdxList, string savePath)
        {
            
            XWPFDocument doc = new XWPFDocument();
            foreach (var idx in selIdxList)
            {
                var rec = _allRecords[idx];
                var para = rec.para;

                string compName = BinStructHelper.SByteToString(para.gjName);
                string ruleName;
                string ruleCode;
                var ruleArray = new csGlobal.ruleDef[1];
                // Same native rule lookup as the first layout; only element 0 of the array is
                // read.
                ReboundDll.ht_func_get_rule_dll(rec.para.guiChen, ruleArray);
                ruleName = BinStructHelper.SByteToString(ruleArray[0].RuleName);
                ruleCode = BinStructHelper.SByteToString(ruleArray[0].RuleCode);
                XWPFParagraph p = doc.CreateParagraph();
                p.Alignment = ParagraphAlignment.CENTER;

                XWPFRun r1 = p.CreateRun();
                r1.SetText("回弹法测试原始记录表");
                r1.IsBold = true;
                r1.FontSize = 24;

                doc.CreateParagraph();
                int rows = 7;
                int cols = 23;
                int ceQu = para.ceQu;
                // Same row arithmetic: 7 fixed rows plus at least 10 data rows, so ceQu 14 gives
                // 21 rows.
                int minRow = 10;
                if (minRow < ceQu )
                    minRow = ceQu ;
                rows += minRow;
                XWPFTable tableKs = doc.CreateTable(rows, cols, null);
                //用int数组SetColumnWidths存储每个格子的宽度
                int[] colWidths = { 800, 300, 240, 240, 240, 240, 240, 240, 240, 240
                    , 240, 240, 240, 240, 240, 240, 240, 240, 400, 240, 240, 240, 240};//每个格子的宽度
                SetColumnWidths(tableKs, colWidths);
                //开始构造当前页的表头：
                //第0行：
                var fixRow = tableKs.GetRow(0);
                //用函数MergeHorizontal合并一行的几列：比如 某行 Row的第0格到第1格 merge，
                //然后设置Row.GetCell(0) 的文本就包含第0第1格了：
                NpoiTableExt.MergeHorizontal(tableKs, 0, 0, 1);
                fixRow.GetCell(0).SetText("环境温度");
                NpoiTableExt.MergeHorizontal(tableKs, 0, 2, 12);
                // Ambient temperature fills the value span 2–12 that the first layout uses for the
                // project name.
                fixRow.GetCell(2).SetText($"{GlobalProjectData.CurrentProject.EnvTemp}℃");

                // With the label span widened to 13–16, values are written into column 17 rather
                // than 16.
                NpoiTableExt.MergeHorizontal(tableKs, 0, 13, 16);
                fixRow.GetCell(13).SetText("设计等级");
                NpoiTableExt.MergeHorizontal(tableKs, 0, 17, 22);
                fixRow.GetCell(17).SetText(BinStructHelper.SByteToString(para.level));

                //第1行
                fixRow = tableKs.GetRow(1);
                MergeHorizontal(tableKs, 1, 0, 1);
                fixRow.GetCell(0).SetText("委托单位");
                MergeHorizontal(tableKs, 1, 2, 12);
                fixRow.GetCell(2).SetText(GlobalProjectData.CurrentProject.EntrustUnit);

                MergeHorizontal(tableKs, 1, 13, 16);
                fixRow.GetCell(13).SetText("委托编号");
                MergeHorizontal(tableKs, 1, 17, 22);
                fixRow.GetCell(17).SetText(GlobalProjectData.CurrentProject.EntrustNo);
                //第2行
                fixRow = tableKs.GetRow(2);
                MergeHorizontal(tableKs, 2, 0, 1);
                fixRow.GetCell(0).SetText("构件名称");
                MergeHorizontal(tableKs, 2, 2, 12);
                fixRow.GetCell(2).SetText(compName);

                MergeHorizontal(tableKs, 2, 13, 16);
                fixRow.GetCell(13).SetText("浇筑日期");
                MergeHorizontal(tableKs, 2, 17, 22);
                string strDate = dtpCast.Value.ToString("yyyy-MM-dd")
                    + " (" + para.date.ToString() + "天)";
                fixRow.GetCell(17).SetText(strDate);

                //第3行
                fixRow = tableKs.GetRow(3);
                SetRowAlignment(tableKs, 3, ParagraphAlignment.CENTER);
                MergeHorizontal(tableKs, 3, 0, 1);
                // Row 4's columns 0–1 are merged here, before row 4 is filled, so its label
                // matches the width of the merged area-number cells below.
                MergeHorizontal(tableKs, 4, 0, 1);
                //合并 18
                MergeHorizontal(tableKs, 3, 2, 18);
                fixRow.GetCell(2).SetText("原始回弹值 Ri");
                MergeHorizontal(tableKs, 3, 19, 22);
                fixRow.GetCell(19).SetText("碳化深度");
                fixRow = tableKs.GetRow(4);
                SetRowAlignment(tableKs, 4, ParagraphAlignment.CENTER);
                fixRow.GetCell(0).SetText("测区");
                // The 21 labels fill columns 2–22 through the i + 2 offset; the loop bound must
                // match the array length.
                string[] strTitle = new string[]{
                    "01 ","02 " ,"03 " ,"04 " ,"05 " ,"06 " ,"07 " ,"08 " ,"09 " ,"10 " ,"11 " ,"12 " ,"13 " ,"14 " ,"15 " ,"16 "
                    ,"平均" ,"碳化1","碳化2", "碳化3", "平均"};
                for (int i = 0; i < 21; i++)
                {
                    fixRow.GetCell(i + 2).SetText(strTitle[i]);
                }
                //第5行开始的数据行：
                for (int i = 0; i < minRow; i++)
                {
                    int iRow = 5 + i;
                    var row = tableKs.GetRow(iRow);
                    SetRowAlignment(tableKs, iRow, ParagraphAlignment.CENTER);
                    // Each data row merges columns 0–1 and writes its own area number, so no
                    // vertical merge is needed here.
                    MergeHorizontal(tableKs, iRow, 0, 1);
                    row.GetCell(0).SetText((i + 1).ToString());
                    // Same flat layout as the first method: area i's readings start at i *
                    // REBOUND_PER_AREA.
                    int OneCeQuDataIdx = i * csGlobal.GlobalConst.REBOUND_PER_AREA;

                    if (i < ceQu)
                    {
                        for (int j = 0; j < csGlobal.GlobalConst.REBOUND_PER_AREA; j++)
                        {
                            // Positions at or past para.pnt print "--".
                            if (j < para.pnt)
                            {
                                //测区j点的回弹值
                                int ce = rec.cq[OneCeQuDataIdx + j];
                                row.GetCell(j + 2)
                                .SetText(ce.ToString());
                            }
                            else
                            {
                                row.GetCell(j + 2)
                                .SetText("--");
                            }
                        }
                        // The same columns 18–22 hold the average and carbonation values, indexed
                        // by area i.
                        row.GetCell(18)
                        .SetText(rec.cq_avg[i].ToString("0.0"));

                        var carbArea = para.carb.Area[i];
                        row.GetCell(19)
                        .SetText(carbArea.c[0].ToString("0.0"));
                        row.GetCell(20)
                        .SetText(carbArea.c[1].ToString("0.0"));
                        row.GetCell(21)
                        .SetText(carbArea.c[2].ToString("0.0"));
                        row.GetCell(22)
                        .SetText(carbArea.avg.ToString("0.0"));
                    }
                    else
                    {
                        // Padding rows past ceQu get placeholders only.
                        for (int j = 0; j < csGlobal.GlobalConst.REBOUND_PER_AREA; j++)
                        {
                            row.GetCell(j + 2)
                            .SetText("--");
                        }
                        row.GetCell(18)
                        .SetText("---");
                        row.GetCell(19)
                        .SetText("---");
                        row.GetCell(20)
                        .SetText("---");
                        row.GetCell(21)
                        .SetText("---");
                        row.GetCell(22)
                        .SetText("---");
                    }
                }
                //第(5+空行数) 行 ：测试面状况
                int iRow2 = 5 + minRow;
                // The surface-condition row again sits at 5 + minRow, followed by the instrument
                // row.
                var row2 = tableKs.GetRow(iRow2);
                //测试面状况合并 0到11的格子
                MergeHorizontal(tableKs, iRow2, 0, 11);
                string strSide = cbxSide.Text;
                string strDir = cbxDir.Text;
                string strDryWet = cbxDryWet.Text;
                string strSmooth = cbxSmooth.Text;
                string strText = "测试面状况：" + strSide + "、" + strDir + "°"
                    + "、" + strDryWet + "、" + strSmooth;
                row2.GetCell(0).SetText(strText);
                //上岗证 合并 12 到 22
                MergeHorizontal(tableKs, iRow2, 12, 22);
                // Without a temperature cell, the certificate text spans columns 12–22.
                string tester = GlobalPersonData.GetCertNoByName(GlobalPersonData.CurrentAssign.TestPerson1);
                row2.GetCell(12).SetText("上岗证号：" + tester);

                int iRow3 = iRow2 + 1;
                var row3 = tableKs.GetRow(iRow3);

                //回弹仪型号：0到4 合并  文本框
                MergeHorizontal(tableKs, iRow3, 0, 4);
                string strText3 = "回弹仪型号：" + txtDevModel.Text;
                row3.GetCell(0).SetText(strText3);
                //回弹仪编号：5到11 合并  文本框
                MergeHorizontal(tableKs, iRow3, 5, 11);
                strText3 = "回弹仪编号：" + txtDevNo.Text;
                row3.GetCell(5).SetText(strText3);
                //检定证号：12到22  
                MergeHorizontal(tableKs, iRow3, 12, 22);
                strText3 = "检定证号：" + txtDevCheck.Text;
                // The verification certificate runs to column 22; this layout prints no
                // calibration values.
                row3.GetCell(12).SetText(strText3);
                doc.CreateParagraph();

                XWPFParagraph p2 = doc.CreateParagraph();
                p2.Alignment = ParagraphAlignment.CENTER;

                XWPFRun r2 = p2.CreateRun();
                r2.SetText("回弹法混凝土强度计算表");
                r2.IsBold = true;
                r2.FontSize = 18;
                doc.CreateParagraph();
                // The calculation table is again four fixed rows plus minRow data rows.
                rows = 4;
                cols = 8;
                ceQu = para.ceQu;
                rows += minRow;

                int row4 = 0;
                XWPFTable tableJs = doc.CreateTable(rows, cols, null);
                var row4Title = tableJs.GetRow(row4);
                SetRowAlignment(tableJs, row4, ParagraphAlignment.CENTER);
                string[] strTitle2 = new string[]{
                    "测区","  平均回弹  ","  角度修正  ","  测面修正  ","  换算强度  "
                    ,"  泵送修正  " ,"  测区强度  " ,"  芯样强度  "
                    };
                for (int i = 0; i < 8; i++)
                {
                    row4Title.GetCell(i).SetText(strTitle2[i]);
                }

                row4 = 1;
                // Data rows 1 through minRow follow the same filled or padded rule as the first
                // layout.
                for (int i = 0; i < minRow; i++)
                {
                    //填入数据
                    row4 = i + 1;
                    var row = tableJs.GetRow(row4);
                    SetRowAlignment(tableJs, row4, ParagraphAlignment.CENTER);
                    row.GetCell(0).SetText((i + 1).ToString());
                    if (i < ceQu)
                    {
                        row.GetCell(1)
                        .SetText(rec.cq_avg[i].ToString("0.0"));
                        row.GetCell(2)
                    .SetText(rec.angle_corr[i].ToString("0.0"));
                        row.GetCell(3)
                    .SetText(rec.surface_corr[i].ToString("0.0"));
                        //强度1行
                        if (rec.qianDu_Area[i].overMaxMin == -1)
                        {
                            // Same area-strength display: "<" for -1, ">" for 1, plain otherwise.
                            row.GetCell(4)
                            .SetText("<" + rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        else if (rec.qianDu_Area[i].overMaxMin == 1)
                        {
                            row.GetCell(4)
                            .SetText(">" + rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        else
                        {
                            row.GetCell(4)
                        .SetText(rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        // Column 5 is fixed at "0.0", column 6 repeats column 4, and column 7
                        // stays "---".
                        row.GetCell(5)
                    .SetText("0.0");
                        if (rec.qianDu_Area[i].overMaxMin == -1)
                        {
                            row.GetCell(6)
                            .SetText("<" + rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        else if (rec.qianDu_Area[i].overMaxMin == 1)
                        {
                            row.GetCell(6)
                            .SetText(">" + rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        else
                        {
                            row.GetCell(6)
                        .SetText(rec.qianDu_Area[i].str.ToString("0.0"));
                        }
                        row.GetCell(7)
                        .SetText("---");
                    }
                    else
                    {
                        row.GetCell(1)
                        .SetText("---");
                        row.GetCell(2)
                    .SetText("---");
                        row.GetCell(3)
                    .SetText("---");

                        row.GetCell(4)
                    .SetText("---");
                        row.GetCell(5)
                    .SetText("---");
                        row.GetCell(6)
                    .SetText("---");
                        row.GetCell(7)
                        .SetText("---");
                    }
                }
                // Result rows occupy 1 + minRow through 3 + minRow. For example, minRow 10 puts
                // them at rows 11–13 of 14.
                int fixRow1 = 1 + minRow;
                var row8 = tableJs.GetRow(fixRow1);
                SetRowAlignment(tableJs, fixRow1, ParagraphAlignment.CENTER);
                MergeVertical(tableJs, fixRow1, fixRow1 + 1, 0);
                row8.GetCell(0).SetText("推定结果");
                MergeHorizontal(tableJs, fixRow1, 1, cols - 1);
                string pump = chkPump.Checked ? "泵送" : "非泵送";
                string text = ruleName + "  "
                    + pump
                    + "  修正量= " + para.coreCorrect.ToString("0.0") + "MPa  ";
                row8.GetCell(1).SetText(text);

                fixRow1 = 1 + minRow + 1;
                var row9 = tableJs.GetRow(fixRow1);
                MergeHorizontal(tableJs, fixRow1, 1, cols - 1);
                // Same four-way summary choice on rec.qianDu_value.overMaxMin as the first layout.
                if (rec.qianDu_value.overMaxMin == -1)
                {
                    text = $"推定强度: < {rec.qianDu_value.str:0.0}MPa  " +
                        $"平均强度: ---  " +
                    $"最小强度: < {rec.qianDu_min:0.0}MPa  " +
                    $"标准差: --- ";
                }
                else if (rec.qianDu_value.overMaxMin == 1)
                {
                    text = $"推定强度: > {rec.qianDu_value.str:0.0}MPa  " +
                    $"平均强度: ---  " +
                    $"最小强度: > {rec.qianDu_min:0.0}MPa  " +
                    $"标准差: --- ";
                }
                else if (rec.qianDu_value.overMaxMin == 2)
                {
                    text = $"推定强度:  {rec.qianDu_value.str:0.0}MPa  " +
                       $"平均强度: ---  " +
                   $"最小强度:  {rec.qianDu_min:0.0}MPa  " +
                   $"标准差: --- ";
                }
                else
                {
                    text = $"推定强度: {rec.qianDu_value.str:0.0}MPa  " +
                    $"平均强度: {rec.qianDu_avg:0.0}MPa  " +
                    $"最小强度: {rec.qianDu_min:0.0}MPa  " +
                    $"标准差: {rec.qianDu_delta:0.00}MPa";
                }
                row9.GetCell(1).SetText(text);

                // The standard-code row closes the table, with null mapped to an empty string.
                fixRow1 = 1 + minRow + 2;
                var row10 = tableJs.GetRow(fixRow1);
                SetRowAlignment(tableJs, fixRow1, ParagraphAlignment.CENTER);
                row10.GetCell(0).SetText("执行标准");
                MergeHorizontal(tableJs, fixRow1, 1, cols - 1);

                text = ruleCode ?? "";
                row10.GetCell(1).SetText(text);

                // A blank paragraph, then the same signature line with the test date from dtpTest.
                doc.CreateParagraph();
                
                XWPFParagraph signPara = doc.CreateParagraph();
                signPara.Alignment = ParagraphAlignment.CENTER;
                signPara.SpacingAfter = 0;
                signPara.SpacingBefore = 0;
                XWPFRun signRun = signPara.CreateRun();
                signRun.SetText($"检测：________ 见证人：________ " +
                    $"审核：________ 检测日期：{dtpTest.Value:yyyy年MM月dd日}");
                signRun.FontSize = 12;

                // Every record, the last included, ends with a page break.
                doc.CreateParagraph().CreateRun().AddBreak(BreakType.PAGE);
            }
            // The single write after the loop overwrites any existing file at savePath.
            using (var fs = new FileStream(savePath, FileMode.Create))
                doc.Write(fs);

            doc.Close();
        }
    }
}
