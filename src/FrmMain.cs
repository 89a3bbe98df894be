/*
 * Loads concrete rebound-test records into the main form and lets the user browse and save them. A
 * device binary is read by handing a fixed-size buffer to the native ReboundDll loader. A saved
 * project file is read back with BinaryReader, either with its marker and JSON header blocks or as
 * a bare count followed by records. Both load paths fill _allRecords, set csGlobal.recordItem_all
 * and the device id arrays, and rebuild the component list in the same row layout. Selecting a
 * list row makes RefreshUIFromRecord fill the per-area reading grid, the strength panel and the
 * parameter controls from that record, with _isLoadingUI and _isManualEditParam marking the
 * programmatic fill. btnSave_Click writes the project, device info and records in the exact order
 * btnReadData_Click reads them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ReboundAnalyzer
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Full record array from the last load, always max_record_item slots long; only the first
        /// csGlobal.recordItem_all entries are real. List row N is record N, because both load
        /// paths add rows in index order.
        /// </summary>
        private csGlobal.HtResultDef[] _allRecords;
        /// <summary>
        /// True only while RefreshUIFromRecord is filling controls. DgvComponent_SelectionChanged
        /// returns at once while it is set, so the fill cannot start another refresh.
        /// </summary>
        private bool _isLoadingUI = false;
        /// <summary>
        /// False during each record fill and set back to true in RefreshUIFromRecord's finally
        /// block. Later control changes therefore count as user edits of the parameters.
        /// </summary>
        private bool _isManualEditParam = false;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton btnOpen;
        private ToolStripButton btnSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnGenerateReport;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnProjectInfo;
        private ToolStripButton btnPersonInfo;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton btnReadData;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnAbout;
        private Panel pnlParam;
        private Label label2;
        private TextBox txtCompName;
        private Label label1;
        private ComboBox cbxGrade;
        private Label label4;
        private Label label3;
        private ComboBox cbxCompType;
        private TextBox txtFloor;
        private Label label5;
        private DateTimePicker dtpTest;
        private DateTimePicker dtpCast;
        private TextBox txtAvgCarbon;
        private Label label10;
        private TextBox txtAvgStrength;
        private Label label11;
        private TextBox txtDevNo;
        private Label label12;
        private TextBox txtCompNo;
        private Label label9;
        private TextBox txtEstStrength;
        private Label label8;
        private TextBox txtMinStrength;
        private Label label7;
        private TextBox txtDevModel;
        private Label label6;
        private Label label16;
        private TextBox txtCoreCorrect;
        private Label label13;
        private TextBox txtStdStrength;
        private Label label14;
        private TextBox txtDevCheck;
        private Label label15;
        private ComboBox cbxRateFront;
        private Label label18;
        private Label label17;
        private ComboBox cbxOrder;
        private Label label19;
        private ComboBox cbxRateBack;
        private CheckBox chkPump;
        private ComboBox cbxSide;
        private ComboBox cbxDir;
        private ComboBox cbxSmooth;
        private ComboBox cbxDryWet;
        private ComboBox cbxMode;
        private ComboBox cbxRule;
        private SplitContainer splitMain;
        private DataGridView dgvComponent;
        /// <summary>
        /// Component list columns, in the order the rows built in btnOpen_Click and
        /// btnReadData_Click fill them. The name-based lookups in RefreshComponentRowStrength use
        /// the "Strength" and "Percent" names.
        /// </summary>
        private DataGridViewCheckBoxColumn check;
        private DataGridViewTextBoxColumn Seq;
        private DataGridViewTextBoxColumn CompNo;
        private DataGridViewTextBoxColumn CompName;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn AreaCount;
        private DataGridViewTextBoxColumn Strength;
        private DataGridViewTextBoxColumn Grade;
        private DataGridViewTextBoxColumn Percent;
        private DataGridViewTextBoxColumn Age;
        private SplitContainer splitRightAll;
        private DataGridView dgvDebound;
        /// <summary>
        /// Reading grid columns: area number, sixteen readings, three carbonation depths, then the
        /// computed values and a trailing blank column, matching the order of deboundRow.
        /// </summary>
        private DataGridViewTextBoxColumn colAreaNo;
        private DataGridViewTextBoxColumn colR01;
        private DataGridViewTextBoxColumn colR02;
        private DataGridViewTextBoxColumn colR03;
        private DataGridViewTextBoxColumn colR04;
        private DataGridViewTextBoxColumn colR05;
        private DataGridViewTextBoxColumn colR06;
        private DataGridViewTextBoxColumn colR07;
        private DataGridViewTextBoxColumn colR08;
        private DataGridViewTextBoxColumn colR09;
        private DataGridViewTextBoxColumn colR10;
        private DataGridViewTextBoxColumn colR11;
        private DataGridViewTextBoxColumn colR12;
        private DataGridViewTextBoxColumn colR13;
        private DataGridViewTextBoxColumn colR14;
        private DataGridViewTextBoxColumn colR15;
        private DataGridViewTextBoxColumn colR16;
        private DataGridViewTextBoxColumn colC1;
        private DataGridViewTextBoxColumn colC2;
        private DataGridViewTextBoxColumn colC3;
        private DataGridViewTextBoxColumn colAvgCarbon;
        private DataGridViewTextBoxColumn colCalCarbon;
        private DataGridViewTextBoxColumn colAvgRebound;
        private DataGridViewTextBoxColumn colAngleCor;
        private DataGridViewTextBoxColumn colSurfaceCor;
        private DataGridViewTextBoxColumn colRawFcu;
        private DataGridViewTextBoxColumn colPumpCor;
        private DataGridViewTextBoxColumn colFinalFcu;
        private DataGridViewTextBoxColumn colCoreFcu;
        private DataGridViewTextBoxColumn colBlank;

        public FrmMain()
        {
            InitializeComponent();
            // The reading grid stretches its columns to the width and grows rows to fit, and it
            // stays editable so that typed readings reach DgvDebound_CellEndEdit.
            dgvDebound.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvDebound.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvDebound.AllowUserToResizeColumns = true;
            dgvDebound.ReadOnly = false;
            dgvDebound.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // Edits to readings and changes of rule, surface, direction, pump state and dates are
            // routed to the shared handlers. RefreshUIFromRecord sets these same controls from
            // code, which also raises these events.
            dgvDebound.CellEndEdit += DgvDebound_CellEndEdit;
            dgvComponent.SelectionChanged += DgvComponent_SelectionChanged;
            cbxRule.SelectedIndexChanged += ParamControl_Changed;
            cbxSide.SelectedIndexChanged += ParamControl_Changed;
            cbxDir.SelectedIndexChanged += ParamControl_Changed;
            chkPump.CheckedChanged += ParamControl_Changed;

            // 绑定网格控件事件
            this.dgvComponent.CellContentClick += dgvComponent_CellContentClick;
            // Both date pickers share one handler. RefreshUIFromRecord assigns both Value
            // properties while _isLoadingUI is true.
            this.dtpCast.ValueChanged += this.DateControl_Changed;
            this.dtpTest.ValueChanged += this.DateControl_Changed;
            // 构件类型框提供“自定义构件类型”中维护的名称
            cbxCompType.DataSource = FrmCustomCompType.CompTypes;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {

        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "打开回弹二进制工程";
                ofd.Filter = "二进制文件(*.bin)|*.bin|所有文件|*.*";
                // Cancelling the dialog leaves the grids, _allRecords and the globals untouched.
                if (ofd.ShowDialog(this) != DialogResult.OK) return;

                byte[] binData = File.ReadAllBytes(ofd.FileName);
                int maxCount = csGlobal.GlobalConst.max_record_item;
                int singleRecordSize = Marshal.SizeOf(typeof(csGlobal.HtResultDef));
                // The native loader is always given a buffer sized for max_record_item records
                // plus four bytes. For N slots of S bytes each, that is N*S+4 bytes, whatever the
                // file's length.
                int bufferTotalSize = maxCount * singleRecordSize + 4;

                byte[] fixBuffer = new byte[bufferTotalSize];
                // A file shorter than the buffer leaves the rest zero-filled, and bytes past the
                // buffer size are dropped. The DLL therefore never reads past the array.
                int copyLen = Math.Min(binData.Length, bufferTotalSize);
                Array.Copy(binData, 0, fixBuffer, 0, copyLen);

                csGlobal.HtResultDef[] outAllItems = new csGlobal.HtResultDef[maxCount];
                sbyte[] outDevSn = new sbyte[13];
                sbyte[] outDevName = new sbyte[13];
                // The DLL fills the record array and the two 13-element device arrays, and returns
                // how many records are valid. Only that many are listed and saved.
                int recordCount = ReboundDll.Rebound_LoadAllItemromBin(fixBuffer, outAllItems, outDevSn, outDevName);
                // btnSave_Click takes the number of records to write from this global, not from
                // the array length.
                csGlobal.recordItem_all = recordCount;

                MessageBox.Show($"读取到{recordCount}条构件记录");
                // The raw sbyte arrays are kept globally so a later save can turn them back into
                // strings. The model string is shown in both the model box and the check box.
                csGlobal.DeviceSn = outDevSn;
                csGlobal.DeviceName = outDevName;
                string devSnStr = BinStructHelper.SByteToString(csGlobal.DeviceSn);
                txtDevNo.Text = devSnStr;
                string devModelStr = BinStructHelper.SByteToString(csGlobal.DeviceName);
                txtDevModel.Text = devModelStr;
                txtDevCheck.Text = devModelStr;

                // The whole max-size array is kept, so grid row indexes map straight onto it.
                _allRecords = outAllItems;
                dgvComponent.Rows.Clear();
                // Layout is suspended while many rows are added and resumed once after the loop.
                dgvComponent.SuspendLayout();

                for (int idx = 0; idx < recordCount; idx++)
                {
                    csGlobal.HtResultDef item = outAllItems[idx];
                    string compName = BinStructHelper.SByteToString(item.para.gjName);
                    string compNo = BinStructHelper.SByteToString(item.para.compNo);
                    csGlobal.htParaDef p = item.para;
                    string typeStr;
                    // Only type codes 1 to 4 get their own names in the list. Any other code shows
                    // as "其他", although the editor in RefreshUIFromRecord also names code 5.
                    switch (p.type)
                    {
                        case 1: typeStr = "梁"; break;
                        case 2: typeStr = "柱"; break;
                        case 3: typeStr = "墙"; break;
                        case 4: typeStr = "板"; break;
                        default: typeStr = "其他"; break;
                    }
                    string gradeStr = BinStructHelper.SByteToString(item.para.level);
                    double avgStrength = item.qianDu_avg;
                    int areaCount = p.ceQu;
                    float percent = p.percent;
                    int dateVal = p.date;

                    // The values follow the column order: unchecked box, 1-based sequence, number,
                    // name, type, area count, average strength with one decimal, grade, percent
                    // with a "%" suffix, and the raw date integer. For example, a percent of 85
                    // shows as "85.0%".
                    object[] rowData = { false, idx + 1, compNo, compName, typeStr, areaCount, avgStrength.ToString("0.0"), gradeStr, percent.ToString("0.0") + "%", dateVal };
                    dgvComponent.Rows.Add(rowData);
                }
                dgvComponent.ResumeLayout();
                // Making the first cell current selects row 0, so the detail grid and parameter
                // panel fill for the first record without a click. An empty result leaves them as
                // they were.
                if (dgvComponent.Rows.Count > 0)
                    dgvComponent.CurrentCell = dgvComponent.Rows[0].Cells[0];
                MessageBox.Show("数据加载完成，表格已刷新");
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing can be saved before one of the two load paths has filled _allRecords.
                if (_allRecords == null)
                {
                    MessageBox.Show("当前没有可保存的构件记录！");
                    return;
                }

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "保存回弹工程文件";
                sfd.Filter = "回弹工程文件(*.rebproj)|*.rebproj|所有文件(*.*)|*.*";
                sfd.FileName = "工程记录.rebproj";
                if (sfd.ShowDialog() != DialogResult.OK) return;

                // The count comes from the last load, so the unused slots of the max-size array
                // are not written.
                int count = csGlobal.recordItem_all;
                var pro = GlobalProjectData.CurrentProject;
                // Missing project or personnel data is replaced by new empty models, so both JSON
                // blocks are always present for the reader.
                if (pro == null) pro = new ProjectInfoModel();
                var ass = GlobalPersonData.CurrentAssign ?? new PersonAssignModel();
                string proJson = JsonConvert.SerializeObject(pro);
                string assJson = JsonConvert.SerializeObject(ass);

                using (FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    // Four fixed marker bytes come first, then an Int32. btnReadData_Click
                    // compares the same four bytes to tell this layout from the bare-count layout,
                    // then reads the Int32 as version.
                    bw.Write(new byte[] { 82, 66, 80, 74 });
                    bw.Write(2);
                    string devSnStr = BinStructHelper.SByteToString(csGlobal.DeviceSn);
                    string devNameStr = BinStructHelper.SByteToString(csGlobal.DeviceName);
                    string devInfoJson = JsonConvert.SerializeObject(new {
                        Sn = devSnStr,
                        Name = devNameStr
                    });
                    // The three JSON strings must stay in this order: project, personnel
                    // assignment, device info. ReadString reads them back in the same sequence.
                    WriteString(bw, proJson);
                    WriteString(bw, assJson);
                    WriteString(bw, devInfoJson);

                    // The record count goes right before the records. In the bare-count layout the
                    // reader finds the count at offset 0 instead.
                    bw.Write(count);

                    for (int i = 0; i < count; i++)
                    {
                        // Each record is written as its marshaled bytes. The reader takes
                        // Marshal.SizeOf(HtResultDef) bytes per record, so both sides depend on
                        // the same struct layout.
                        byte[] itemBytes = BinStructHelper.StructToBytes(_allRecords[i]);
                        bw.Write(itemBytes);
                    }
                }
                MessageBox.Show($"保存成功！共保存{count}条构件记录");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存工程失败：" + ex.Message);
            }
        }

        private void btnReadData_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "读取保存的回弹工程";
                ofd.Filter = "回弹工程文件(*.rebproj)|*.rebproj|所有文件(*.*)|*.*";
                if (ofd.ShowDialog() != DialogResult.OK) return;

                byte[] allData = File.ReadAllBytes(ofd.FileName);
                // At least four bytes are needed for either the marker or a bare Int32 count.
                if (allData.Length < 4)
                {
                    MessageBox.Show("文件格式错误！");
                    return;
                }

                using (MemoryStream ms = new MemoryStream(allData))
                using (BinaryReader br = new BinaryReader(ms))
                {
                    byte[] head = br.ReadBytes(4);
                    // The marker bytes written by btnSave_Click select the header layout. Any
                    // other first four bytes are treated as a file that starts directly with the
                    // record count.
                    bool newFormat = head[0] == 82 && head[1] == 66 && head[2] == 80 && head[3] == 74;
                    int recordCount;
                    int singleSize = Marshal.SizeOf(typeof(csGlobal.HtResultDef));

                    // The header layout is read field by field: version, three JSON strings, then
                    // the count. Each JSON block only replaces global state when it is non-blank
                    // and deserializes to a non-null object.
                    if (newFormat)
                    {
                        int version = br.ReadInt32();
                        string proJson = ReadString(br);
                        string assJson = ReadString(br);
                        string devInfoJson = ReadString(br);
                        // A blank or null project block leaves the current
                        // GlobalProjectData.CurrentProject in place rather than clearing it.
                        if (!string.IsNullOrWhiteSpace(proJson))
                        {
                            ProjectInfoModel pro = JsonConvert.DeserializeObject<ProjectInfoModel>(proJson);
                            if (pro != null) GlobalProjectData.CurrentProject = pro;
                        }
                        if (!string.IsNullOrWhiteSpace(assJson))
                        {
                            PersonAssignModel ass = JsonConvert.DeserializeObject<PersonAssignModel>(assJson);
                            if (ass != null) GlobalPersonData.CurrentAssign = ass;
                        }
                        if (!string.IsNullOrWhiteSpace(devInfoJson))
                        {
                            var dictDev = JsonConvert.DeserializeObject<Dictionary<string,string>>(devInfoJson);
                            if (dictDev != null)
                            {
                                string devSn = dictDev.ContainsKey("Sn") ? dictDev["Sn"] : "";
                                string devName = dictDev.ContainsKey("Name") ? dictDev["Name"] : "";
                                // The saved strings are turned back into fixed 13-element sbyte
                                // arrays, encoded as GB2312. Bytes past the 13th are dropped and
                                // the rest stay zero. A 15-byte name keeps its first 13 bytes
                                // here, while the text boxes show the full string.
                                sbyte[] sbSn = new sbyte[13];
                                sbyte[] sbName = new sbyte[13];
                                byte[] bSn = System.Text.Encoding.GetEncoding("GB2312").GetBytes(devSn ?? "");
                                byte[] bName = System.Text.Encoding.GetEncoding("GB2312").GetBytes(devName ?? "");
                                for (int i=0;i<13 && i<bSn.Length;i++) sbSn[i] = (sbyte)bSn[i];
                                for (int i=0;i<13 && i<bName.Length;i++) sbName[i] = (sbyte)bName[i];
                                csGlobal.DeviceSn = sbSn;
                                csGlobal.DeviceName = sbName;
                                txtDevNo.Text = devSn;
                                txtDevModel.Text = devName;
                                txtDevCheck.Text = devName;
                            }
                        }
                        // In the header layout the count follows the device-info block, so the
                        // stream is now at the first record.
                        recordCount = br.ReadInt32();
                    }
                    else
                    {
                        // With no marker, the stream is rewound so the first four bytes are read
                        // as the count.
                        ms.Position = 0;
                        recordCount = br.ReadInt32();
                    }

                    // A count of zero or less, or above 4000, is reported as a damaged file, and
                    // nothing loaded so far is put into _allRecords.
                    if (recordCount <= 0 || recordCount > 4000)
                    {
                        MessageBox.Show("记录数量异常，文件损坏！");
                        return;
                    }

                    // Every slot gets its arrays allocated at fixed lengths, including slots no
                    // record will fill. RefreshUIFromRecord indexes these arrays directly, so they
                    // must not be null.
                    csGlobal.HtResultDef[] allItems = new csGlobal.HtResultDef[csGlobal.GlobalConst.max_record_item];
                    for (int k = 0; k < csGlobal.GlobalConst.max_record_item; k++)
                    {
                        allItems[k].cq = new byte[256];
                        allItems[k].cq_avg = new float[csGlobal.GlobalConst.MAX_TEST_AREAS];
                        allItems[k].qianDu_Area = new csGlobal.strenthValue[csGlobal.GlobalConst.MAX_TEST_AREAS];
                        allItems[k].angle_corr = new float[csGlobal.GlobalConst.MAX_TEST_AREAS];
                        allItems[k].surface_corr = new float[csGlobal.GlobalConst.MAX_TEST_AREAS];
                        allItems[k].rebound_ready = new byte[csGlobal.GlobalConst.MAX_TEST_AREAS];
                        allItems[k].para.carb.Area = new csGlobal.carbonOneDef[csGlobal.GlobalConst.MAX_TEST_AREAS];
                        for (int z = 0; z < csGlobal.GlobalConst.MAX_TEST_AREAS; z++)
                        {
                            allItems[k].para.carb.Area[z].c = new float[3];
                        }
                        allItems[k].para.gjName = new sbyte[10];
                        allItems[k].para.compNo = new sbyte[5];
                        allItems[k].para.level = new sbyte[4];
                    }

                    // Only the first recordCount slots are overwritten with records built from the
                    // file's bytes. The rest keep the empty arrays set up above.
                    for (int i = 0; i < recordCount; i++)
                    {
                        byte[] itemBuffer = br.ReadBytes(singleSize);
                        allItems[i] = BinStructHelper.BytesToStruct<csGlobal.HtResultDef>(itemBuffer);
                    }

                    // The same shared state as btnOpen_Click is set, so a following save writes
                    // exactly recordCount records.
                    csGlobal.recordItem_all = recordCount;
                    _allRecords = allItems;

                    dgvComponent.Rows.Clear();
                    dgvComponent.SuspendLayout();

                    // The rows are built the same way as in btnOpen_Click, so list columns and
                    // record indexes line up however the data was loaded.
                    for (int idx = 0; idx < recordCount; idx++)
                    {
                        csGlobal.HtResultDef item = allItems[idx];
                        string compName = BinStructHelper.SByteToString(item.para.gjName);
                        string compNo = BinStructHelper.SByteToString(item.para.compNo);

                        csGlobal.htParaDef p = item.para;
                        string typeStr;
                        switch (p.type)
                        {
                            case 1: typeStr = "梁"; break;
                            case 2: typeStr = "柱"; break;
                            case 3: typeStr = "墙"; break;
                            case 4: typeStr = "板"; break;
                            default: typeStr = "其他"; break;
                        }

                        string gradeStr = BinStructHelper.SByteToString(item.para.level);
                        double avgStrength = item.qianDu_avg;
                        int areaCount = p.ceQu;
                        float percent = p.percent;
                        int dateVal = p.date;

                        object[] rowData = { false, idx + 1, compNo, compName, typeStr, areaCount, avgStrength.ToString("0.0"), gradeStr, percent.ToString("0.0") + "%", dateVal };
                        dgvComponent.Rows.Add(rowData);
                    }

                    dgvComponent.ResumeLayout();
                    // Making row 0 current fills the detail panes for the first loaded record.
                    if (dgvComponent.Rows.Count > 0)
                        dgvComponent.CurrentCell = dgvComponent.Rows[0].Cells[0];
                    MessageBox.Show($"读取完成，共加载{recordCount}条构件记录");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取工程文件失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DgvComponent_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes raised during a record fill are ignored, which stops a refresh
            // from triggering itself.
            if (_isLoadingUI) return;
            if (_allRecords == null || dgvComponent.SelectedRows.Count == 0) return;
            // The first selected row's index is the record index, because list rows are added in
            // record order.
            int selectRow = dgvComponent.SelectedRows[0].Index;
            RefreshUIFromRecord(selectRow);
        }

        private void RefreshUIFromRecord(int selectIdx)
        {
            // The index passed in is range-checked, but the record shown is taken again from the
            // current selection below.
            if (selectIdx < 0 || selectIdx >= _allRecords.Length) return;
            _isLoadingUI = true;
            try
            {
                // Every return inside this try still runs the finally block, which clears
                // _isLoadingUI and sets _isManualEditParam to true.
                _isManualEditParam = false;
                if (_allRecords == null || dgvComponent.SelectedRows.Count == 0)
                    return;
                // The selection is the source of the index, so a stale argument cannot show a
                // different record than the highlighted row.
                selectIdx = dgvComponent.SelectedRows[0].Index;
                if (selectIdx >= _allRecords.Length) return;

                csGlobal.HtResultDef item = _allRecords[selectIdx];
                csGlobal.htParaDef p = item.para;

                dgvDebound.Rows.Clear();
                dgvDebound.SuspendLayout();

                int fixColCount = csGlobal.GlobalConst.MAX_TEST_AREAS;
                // The stored area count sets how many reading rows are built. The count is capped
                // at MAX_TEST_AREAS, because the per-area arrays have that length.
                int pointCount = p.ceQu;

                for (int i = 0; i < pointCount; i++)
                {
                    if (i >= fixColCount) break;

                    // Readings are stored flat in cq, REBOUND_PER_AREA bytes per area. With 16 per
                    // area, area index 2 starts at byte 32.
                    int startIdx = i * csGlobal.GlobalConst.REBOUND_PER_AREA;
                    byte[] row16 = new byte[csGlobal.GlobalConst.REBOUND_PER_AREA];
                    // Near the end of cq fewer bytes may remain, and the rest of row16 stays zero.
                    // Because row16[15] is read below, REBOUND_PER_AREA must be at least 16.
                    int len = Math.Min(csGlobal.GlobalConst.REBOUND_PER_AREA, item.cq.Length - startIdx);
                    Array.Copy(item.cq, startIdx, row16, 0, len);

                    var carbArea = p.carb.Area[i];
                    float c1 = carbArea.c[0];
                    float c2 = carbArea.c[1];
                    float c3 = carbArea.c[2];
                    float carbAvg = carbArea.avg;
                    float carbAvgTotal = p.carb.avg;

                    // The pump correction is a single record-level value, so every area row shows
                    // the same one.
                    float pumpCorr = item.pumped_corr;
                    // The final strength is the area strength plus the record's pump correction.
                    // For example, 30.0 plus 1.5 shows as "31.5".
                    float finalFcu = pumpCorr + item.qianDu_Area[i].str;
                    float rebound = item.cq_avg[i];

                    float angleCorr = item.angle_corr[i];
                    float surfaceCorr = item.surface_corr[i];
                    string coreDisplay = "";
                    // A flag of -1 gives "<" before the area strength and a flag of 1 gives ">".
                    // Any other value, 2 included, shows the plain number with one decimal.
                    if (item.qianDu_Area[i].overMaxMin == -1)
                        coreDisplay = "<" + item.qianDu_Area[i].str.ToString("0.0");
                    else if (item.qianDu_Area[i].overMaxMin == 1)
                        coreDisplay = ">" + item.qianDu_Area[i].str.ToString("0.0");
                    else if (item.qianDu_Area[i].overMaxMin == 2)
                        coreDisplay = item.qianDu_Area[i].str.ToString("0.0");
                    else
                        coreDisplay = item.qianDu_Area[i].str.ToString("0.0");

                    // The values must follow the column order. Readings go in as text, so whatever is
                    // typed reaches DgvDebound_CellEndEdit for its checks. coreDisplay fills the raw-strength
                    // column, the pump correction and final strength come next, and "--" fills the
                    // core column. The last column gets no value and stays empty.
                    object[] deboundRow = {
                        i+1, row16[0].ToString(),row16[1].ToString(),row16[2].ToString(),row16[3].ToString(),row16[4].ToString(),row16[5].ToString(),row16[6].ToString(),row16[7].ToString(),
                        row16[8].ToString(),row16[9].ToString(),row16[10].ToString(),row16[11].ToString(),row16[12].ToString(),row16[13].ToString(),row16[14].ToString(),row16[15].ToString(),
                        c1.ToString("0.0"),c2.ToString("0.0"),c3.ToString("0.0"),
                        carbAvg.ToString("0.0"), carbAvgTotal.ToString("0.0"),
                        rebound.ToString("0.0"),
                        angleCorr.ToString("0.0"), surfaceCorr.ToString("0.0"),
                        coreDisplay,
                        pumpCorr.ToString("0.0"),
                        finalFcu.ToString("0.0"),
                        "--"
                    };
                    dgvDebound.Rows.Add(deboundRow);
                }

                // Layout is resumed without an immediate pass, so the result columns are locked
                // again before PerformLayout lays out and redraws the grid.
                dgvDebound.ResumeLayout(false);
                // 表格刷新后再次锁定计算结果列
                SetDeboundColumnsReadOnly();

                // 刷新强度统计面板
                dgvDebound.PerformLayout();
                dgvDebound.Refresh();
                // The panel follows the record's overall flag. With -1 or 1, the minimum and
                // estimate get "<" or ">" and the average and deviation show "---". Flag 2 keeps
                // the plain minimum and estimate but still hides the other two.
                if (item.qianDu_value.overMaxMin == -1)
                {
                    txtMinStrength.Text = "<" + item.qianDu_min.ToString("0.0");
                    txtAvgStrength.Text = "---";
                    txtEstStrength.Text = "<" + item.qianDu_value.str.ToString("0.0");
                    txtStdStrength.Text = "---";
                }
                else if (item.qianDu_value.overMaxMin == 1)
                {
                    txtMinStrength.Text = ">" + item.qianDu_min.ToString("0.0");
                    txtAvgStrength.Text = "---";
                    txtEstStrength.Text = ">" + item.qianDu_value.str.ToString("0.0");
                    txtStdStrength.Text = "---";
                }
                else if (item.qianDu_value.overMaxMin == 2)
                {
                    txtMinStrength.Text = item.qianDu_min.ToString("0.0");
                    txtAvgStrength.Text = "---";
                    txtEstStrength.Text = item.qianDu_value.str.ToString("0.0");
                    txtStdStrength.Text = "---";
                }
                else
                {
                    // Only the unflagged case shows the average and the deviation, with the
                    // deviation at two decimals.
                    txtMinStrength.Text = item.qianDu_min.ToString("0.0");
                    txtAvgStrength.Text = item.qianDu_avg.ToString("0.0");
                    txtEstStrength.Text = item.qianDu_value.str.ToString("0.0");
                    txtStdStrength.Text = item.qianDu_delta.ToString("0.00");
                }
                txtAvgCarbon.Text = p.carb.avg.ToString("0.0");

                string surfaceStr = "";
                // An unmatched surface or angle value leaves the combo text empty instead of
                // keeping the text of the previously shown record.
                switch (p.ceMian)
                {
                    case csGlobal.SurfaceType.SIDE: surfaceStr = "侧面"; break;
                    case csGlobal.SurfaceType.TOP: surfaceStr = "表面"; break;
                    case csGlobal.SurfaceType.BOTTOM: surfaceStr = "底面"; break;
                }
                cbxSide.Text = surfaceStr;

                string angleStr = "";
                switch (p.angle)
                {
                    case csGlobal.AngleType.HORIZONTAL: angleStr = "水平0"; break;
                    case csGlobal.AngleType.UP_90: angleStr = "向上90"; break;
                    case csGlobal.AngleType.UP_60: angleStr = "向上60"; break;
                    case csGlobal.AngleType.UP_45: angleStr = "向上45"; break;
                    case csGlobal.AngleType.UP_30: angleStr = "向上30"; break;
                    case csGlobal.AngleType.DOWN_30: angleStr = "向下30"; break;
                    case csGlobal.AngleType.DOWN_45: angleStr = "向下45"; break;
                    case csGlobal.AngleType.DOWN_60: angleStr = "向下60"; break;
                    case csGlobal.AngleType.DOWN_90: angleStr = "向下90"; break;
                }
                cbxDir.Text = angleStr;

                csGlobal.ruleDef[] ruleInfo = new csGlobal.ruleDef[1];
                // The rule for the record's guiChen value is fetched from the DLL into a
                // one-element array. Its name and code are then shown in cbxRule and label17.
                ReboundDll.ht_func_get_rule_dll(p.guiChen, ruleInfo);

                // A rule pumped value of 2 lets the record's benSong decide the checkbox, 1 always
                // checks it, and any other value clears it.
                if (ruleInfo[0].pumped == 2)
                    chkPump.Checked = (p.benSong == csGlobal.ConcreteType.PUMPED);
                else if (ruleInfo[0].pumped == 1)
                    chkPump.Checked = true;
                else
                    chkPump.Checked = false;

                cbxRule.Text = BinStructHelper.SByteToString(ruleInfo[0].RuleName);
                label17.Text = BinStructHelper.SByteToString(ruleInfo[0].RuleCode);

                // Years are stored as offsets from 2000, so a stored 24 becomes 2024. A year
                // outside 1900 to 2100 becomes the current year, and a month or day out of range
                // becomes 1.
                int yy = item.ht_time.year + 2000;
                int mm = item.ht_time.month;
                int dd = item.ht_time.day;
                if (yy < 1900 || yy > 2100) yy = DateTime.Now.Year;
                if (mm < 1 || mm > 12) mm = 1;
                if (dd < 1 || dd > 31) dd = 1;
                dtpTest.Value = new DateTime(yy, mm, dd, 0, 0, 0);

                // The cast date is clamped the same way as the test date before dtpCast is set.
                yy = p.jz_time.year + 2000; mm = p.jz_time.month; dd = p.jz_time.day;
                if (yy < 1900 || yy > 2100) yy = DateTime.Now.Year;
                if (mm < 1 || mm > 12) mm = 1;
                if (dd < 1 || dd > 31) dd = 1;
                dtpCast.Value = new DateTime(yy, mm, dd, 0, 0, 0);

                txtCompName.Text = BinStructHelper.SByteToString(p.gjName);
                txtCompNo.Text = BinStructHelper.SByteToString(p.compNo);
                cbxGrade.Text = BinStructHelper.SByteToString(p.level);
                txtFloor.Text = p.louCeng.ToString();

                string compTypeStr = "";
                // The editor names codes 1 to 5, and code 6 and every unknown code show as "其他".
                switch (p.type)
                {
                    case 1: compTypeStr = "梁"; break;
                    case 2: compTypeStr = "柱"; break;
                    case 3: compTypeStr = "墙"; break;
                    case 4: compTypeStr = "板"; break;
                    case 5: compTypeStr = "承台"; break;
                    case 6: compTypeStr = "其他"; break;
                    default: compTypeStr = "其他"; break;
                }
                cbxCompType.Text = compTypeStr;

                string orderStr = "";
                // Layout order, formwork, surface moisture and smoothness all fall back to one
                // fixed text for unknown codes, so their combos are never left empty.
                switch (p.comOrder)
                {
                    case 1: orderStr = "从左到右"; break;
                    case 2: orderStr = "从上到下"; break;
                    case 3: orderStr = "对称分布"; break;
                    case 4: orderStr = "其他布置"; break;
                    default: orderStr = "其他布置"; break;
                }
                cbxOrder.Text = orderStr;

                string modeStr = "";
                switch (p.comMode)
                {
                    case 1: modeStr = "钢模"; break;
                    case 2: modeStr = "铝模"; break;
                    case 3: modeStr = "木模"; break;
                    case 4: modeStr = "其他"; break;
                    default: modeStr = "其他"; break;
                }
                cbxMode.Text = modeStr;

                string wetStr = "";
                switch (p.comSurface)
                {
                    case 1: wetStr = "干燥"; break;
                    case 2: wetStr = "潮湿"; break;
                    default: wetStr = "干燥"; break;
                }
                cbxDryWet.Text = wetStr;

                string smoothStr = "";
                switch (p.comSmoth)
                {
                    case 1: smoothStr = "光洁"; break;
                    case 2: smoothStr = "粗糙"; break;
                    default: smoothStr = "光洁"; break;
                }
                cbxSmooth.Text = smoothStr;

                // The core correction is shown with one decimal.
                txtCoreCorrect.Text = p.coreCorrect.ToString("0.0");

                // The reading grid's result columns are locked once more after every control has
                // been set.
                SetDeboundColumnsReadOnly();
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载构件数据异常：" + ex.Message, "加载错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Both flags are restored even when the fill fails or returns early. Further
                // selection changes refresh again, and later control changes count as user edits.
                _isLoadingUI = false;
                _isManualEditParam = true;
            }
        }

        // 只刷新构件列表中的强度平均值和百分比
        private void RefreshComponentRowStrength(int recordIdx)
        {
            // The list row and the record share one index. Both bounds are checked because the
            // list may have fewer rows than the max-size record array.
            if (recordIdx < 0 || recordIdx >= dgvComponent.Rows.Count)
                return;
            if (_allRecords == null || recordIdx >= _allRecords.Length)
                return;
            var item = _allRecords[recordIdx];
            // Only the average strength and percent cells are rewritten, in the same formats used
            // when the list rows were built.
            var row = dgvComponent.Rows[recordIdx];

            // The cells are found by column name, and a missing column is skipped instead of
            // throwing.
            if (dgvComponent.Columns.Contains("Strength") && row.Cells["Strength"] != null)
                row.Cells["Strength"].Value = item.qianDu_avg.ToString("0.0");
            if (dgvComponent.Columns.Contains("Percent") && row.Cells["Percent"] != null)
                row.Cells["Percent"].Value = item.para.percent.ToString("0.0") + "%";
        }
    }
}
