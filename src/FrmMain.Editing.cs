/*
 * Edits the component record selected in the main form and exports a Word report. Side, direction,
 * pump and standard controls, rebound grid cells, dates and metadata text fields each write back
 * into the matching entry of _allRecords. The parameter and grid handlers then pass that record to
 * the native ht_func_gouJian_one_dll routine and replace it with the result. Each handler copies
 * the entry into a local, changes the local, and writes it back at the same index. The
 * _isLoadingUI flag makes handlers ignore events raised while the UI is being filled. The export
 * builds an NPOI Word document from a list of record indices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using System.Diagnostics;
using Newtonsoft.Json;









namespace ReboundAnalyzer
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Maps the side, direction, pump checkbox and standard controls to enum values on the
        /// selected record's parameters. It then recomputes the record through the native routine
        /// and redraws the detail view. Any text that is not listed falls back to SIDE, HORIZONTAL
        /// or STD_PUMPED.
        /// </summary>
        private void ParamControl_Changed(object sender, EventArgs e)
        {
            // Events raised while controls are being populated, or while manual parameter editing
            // is off, must not trigger a native recalculation.
            if (_isLoadingUI || !_isManualEditParam)
            {
                return;
            }

            // _allRecords 空值检查
            if (_allRecords == null || dgvComponent.SelectedRows.Count == 0)
            {
                return;
            }

            // The first selected grid row's index is used directly as the position in _allRecords,
            // so grid rows and array entries must stay in the same order.
            int idx = dgvComponent.SelectedRows[0].Index;
            if (idx >= _allRecords.Length)
            {
                return;
            }

            csGlobal.HtResultDef rec = _allRecords[idx];
            csGlobal.htParaDef p = rec.para;

            try
            {
                switch (cbxSide.Text)
                {
                    case "侧面": p.ceMian = csGlobal.SurfaceType.SIDE; break;
                    case "表面": p.ceMian = csGlobal.SurfaceType.TOP; break;
                    case "底面": p.ceMian = csGlobal.SurfaceType.BOTTOM; break;
                    default: p.ceMian = csGlobal.SurfaceType.SIDE; break;
                }
                switch (cbxDir.Text)
                {
                    case "水平0": p.angle = csGlobal.AngleType.HORIZONTAL; break;
                    case "向上90": p.angle = csGlobal.AngleType.UP_90; break;
                    case "向上60": p.angle = csGlobal.AngleType.UP_60; break;
                    case "向上45": p.angle = csGlobal.AngleType.UP_45; break;
                    case "向上30": p.angle = csGlobal.AngleType.UP_30; break;
                    case "向下30": p.angle = csGlobal.AngleType.DOWN_30; break;
                    case "向下45": p.angle = csGlobal.AngleType.DOWN_45; break;
                    case "向下60": p.angle = csGlobal.AngleType.DOWN_60; break;
                    case "向下90": p.angle = csGlobal.AngleType.DOWN_90; break;
                    default: p.angle = csGlobal.AngleType.HORIZONTAL; break;
                }


                // Checked means pumped concrete, and unchecked means non-pumped.
                p.benSong = chkPump.Checked ? csGlobal.ConcreteType.PUMPED : csGlobal.ConcreteType.NON_PUMPED;

                // Standards are matched by their exact display text. "其他" maps to NON, while any
                // text not listed here becomes STD_PUMPED.
                switch (cbxRule.Text)
                {
                    case "全国规程":
                        p.guiChen = csGlobal.StdType.STD_PUMPED;
                        break;
                    case "福建泵送":
                        p.guiChen = csGlobal.StdType.FuJian_PUMPED;
                        break;
                    case "福建卵石":
                        p.guiChen = csGlobal.StdType.FuJian_NON_PUMPED_LS;
                        break;
                    case "福建碎石":
                        p.guiChen = csGlobal.StdType.FuJian_NON_PUMPED_SS;
                        break;
                    case "陕西泵送":
                        p.guiChen = csGlobal.StdType.ShanXi_PUMPED;
                        break;
                    case "浙江泵送碎石":
                        p.guiChen = csGlobal.StdType.ZheJian_PUMPED_SS;
                        break;
                    case "浙江泵送卵石":
                        p.guiChen = csGlobal.StdType.ZheJian_PUMPED_LS;
                        break;
                    case "辽宁泵送":
                        p.guiChen = csGlobal.StdType.LiaoNing_PUMPED;
                        break;
                    case "宁夏泵送":
                        p.guiChen = csGlobal.StdType.NingXia_PUMPED;
                        break;
                    case "甘肃兰州":
                        p.guiChen = csGlobal.StdType.LanZhou_PUMPED;
                        break;
                    case "甘肃庆阳":
                        p.guiChen = csGlobal.StdType.GanSu_QY_PUMPED;
                        break;
                    case "北京规程":
                        p.guiChen = csGlobal.StdType.BeiJing_PUMPED;
                        break;
                    case "山东规程":
                        p.guiChen = csGlobal.StdType.ShanDong_PUMPED;
                        break;
                    case "青岛规程":
                        p.guiChen = csGlobal.StdType.QingDao_PUMPED;
                        break;
                    case "安徽规程":
                        p.guiChen = csGlobal.StdType.AnHui_PUMPED;
                        break;
                    case "贵州规程":
                        p.guiChen = csGlobal.StdType.GuiZhou_PUMPED;
                        break;
                    case "河南泵送":
                        p.guiChen = csGlobal.StdType.HeNan_PUMPED;
                        break;
                    case "河北规程":
                        p.guiChen = csGlobal.StdType.HeBei_PUMPED;
                        break;
                    case "云南泵送":
                        p.guiChen = csGlobal.StdType.YunNan_PUMPED;
                        break;
                    case "云南公路工程":
                        p.guiChen = csGlobal.StdType.YunNan_GL_PUMPED;
                        break;
                    case "江苏一二":
                        p.guiChen = csGlobal.StdType.JiangSu_12_PUMPED;
                        break;
                    case "江苏一五":
                        p.guiChen = csGlobal.StdType.JiangSu_15_PUMPED;
                        break;
                    case "天津泵送":
                        p.guiChen = csGlobal.StdType.TianJin_PUMPED;
                        break;
                    case "成都泵送":
                        p.guiChen = csGlobal.StdType.ChengDu_PUMPED;
                        break;
                    case "重庆规程":
                        p.guiChen = csGlobal.StdType.ChongQing_PUMPED;
                        break;
                    case "广东泵送":
                        p.guiChen = csGlobal.StdType.GuangDong_PUMPED;
                        break;
                    case "深圳规程":
                        p.guiChen = csGlobal.StdType.ShenZheng_PUMPED;
                        break;
                    case "新疆规程":
                        p.guiChen = csGlobal.StdType.XinJiang_PUMPED;
                        break;
                    case "上海规程":
                        p.guiChen = csGlobal.StdType.ShangHai_PUMPED;
                        break;
                    case "铁路工程":
                        p.guiChen = csGlobal.StdType.TieLu_PUMPED;
                        break;
                    case "公路路基路面":
                        p.guiChen = csGlobal.StdType.GongLu_PUMPED;
                        break;
                    case "水运规程":
                        p.guiChen = csGlobal.StdType.ShuiYun_PUMPED;
                        break;
                    case "水利规程":
                        p.guiChen = csGlobal.StdType.ShuiLi_PUMPED;
                        break;
                    case "T/CECS 801-2021":
                        p.guiChen = csGlobal.StdType.GuanJiang_PUMPED;
                        break;
                    case "其他":
                        p.guiChen = csGlobal.StdType.NON;
                        break;
                    default:
                        p.guiChen = csGlobal.StdType.STD_PUMPED;
                        break;
                }

                // p is a local copy of the parameters, so it must be assigned back to rec.para
                // before the native call can see the new settings.
                rec.para = p;
                // An unmanaged buffer the size of HtResultDef receives the native result. The
                // finally block frees it even if the call or the unmarshalling throws.
                IntPtr outPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(csGlobal.HtResultDef)));
                try
                {
                    ReboundDll.ht_func_gouJian_one_dll(rec, outPtr);
                    // The unmarshalled result replaces the stored record as a whole, so every
                    // field the native routine writes overrides the values held before.
                    var recalc = (csGlobal.HtResultDef)Marshal.PtrToStructure(outPtr, typeof(csGlobal.HtResultDef));
                    _allRecords[idx] = recalc;
                    // The selection handler is called directly with null arguments to redraw the
                    // panels from the recalculated record.
                    DgvComponent_SelectionChanged(null, null);
                }
                finally
                {
                    Marshal.FreeHGlobal(outPtr);
                }
            }
            catch (Exception ex)
            {
                // If the native call or the unmarshalling throws before the store on the line
                // above, the stored record is left as it was.
                MessageBox.Show("参数重算失败：" + ex.Message, "计算错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }









        /// <summary>
        /// Leaves the grid itself editable but marks every column read-only. It then unlocks only
        /// the rebound columns colR01 to colRNN and the carbonation columns colC1 to colC3,
        /// skipping any column the grid does not contain.
        /// </summary>
        private void SetDeboundColumnsReadOnly()
        {
            // 解锁所有列为可编辑（后续逐列设为只读）
            dgvDebound.ReadOnly = false;
            foreach (DataGridViewColumn col in dgvDebound.Columns)
            {
                col.ReadOnly = true;
            }
            // 明确将可编辑的回弹值列设为可写
            for (int i = 1; i <= csGlobal.GlobalConst.REBOUND_PER_AREA; i++)
            {
                // The format "00" pads to two digits, so i = 3 gives "colR03".
                // DgvDebound_CellEndEdit parses the digits after "colR" back into the same number.
                string colName = "colR" + i.ToString("00");
                if (dgvDebound.Columns.Contains(colName))
                {
                    dgvDebound.Columns[colName].ReadOnly = false;
                }
            }
            // 明确将可编辑的碳化深度列设为可写
            string[] carbCols = { "colC1", "colC2", "colC3" };
            foreach (string carbCol in carbCols)
            {
                if (dgvDebound.Columns.Contains(carbCol))
                {
                    dgvDebound.Columns[carbCol].ReadOnly = false;
                }
            }
        }



        /// <summary>
        /// Writes an edited rebound or carbonation cell into the selected record. It then
        /// recomputes the area and overall carbonation averages, reruns the native calculation, and
        /// queues a refresh. Input that is not a number, or a rebound value outside 0 to 100, shows
        /// a message and queues a reload of the record so the cell shows the stored value again.
        /// </summary>
        private void DgvDebound_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (_isLoadingUI) return;
            if (_allRecords == null) return;
            if (dgvComponent.SelectedRows.Count == 0) return;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            int selectIdx = dgvComponent.SelectedRows[0].Index;
            if (selectIdx >= _allRecords.Length) return;

            csGlobal.HtResultDef rec = _allRecords[selectIdx];
            csGlobal.htParaDef p = rec.para;

            // Each grid row is one test area. Rows at or beyond p.ceQu are ignored, so placeholder
            // rows below the areas in use never reach the record.
            int logicRow = e.RowIndex;
            if (logicRow >= p.ceQu) return;

            string colName = dgvDebound.Columns[e.ColumnIndex].Name;

            try
            {
                // Raised while the record is rewritten, so that handlers checking the flag ignore
                // events caused by this work.
                _isLoadingUI = true;

                // ---------- 1. 回弹值列（colR系列）----------
                if (colName.StartsWith("colR"))
                {
                    int colIdx;
                    // Substring(4) drops the "colR" prefix, so "colR07" parses to 7. A name with
                    // other characters after the prefix fails here and is ignored.
                    if (!int.TryParse(colName.Substring(4), out colIdx))
                    {
                        _isLoadingUI = false;
                        return;
                    }

                    if (colIdx < 1 || colIdx > csGlobal.GlobalConst.REBOUND_PER_AREA)
                    {
                        _isLoadingUI = false;
                        return;
                    }

                    int newVal;
                    // The cell value is converted to a string and parsed as an integer, so a blank
                    // or decimal entry is rejected.
                    if (!int.TryParse(Convert.ToString(dgvDebound.Rows[logicRow].Cells[e.ColumnIndex].Value), out newVal))
                    {
                        MessageBox.Show("请输入有效的回弹值（整数）！");
                        // BeginInvoke defers the reload until the grid has finished ending the
                        // edit, so the restored value is not overwritten by the pending edit.
                        this.BeginInvoke((Action)(() => { RefreshUIFromRecord(selectIdx); }));
                        return;
                    }

                    if (newVal < 0 || newVal > 100)
                    {
                        MessageBox.Show("回弹值超出合理范围(0~100)！");
                        this.BeginInvoke((Action)(() => { RefreshUIFromRecord(selectIdx); }));
                        return;
                    }

                    // cq holds the readings flattened area by area, with REBOUND_PER_AREA readings
                    // per area. With N readings per area, row 2 and column colR05 map to index 2*N
                    // + 4.
                    int byteIdx = logicRow * csGlobal.GlobalConst.REBOUND_PER_AREA + (colIdx - 1);

                    // An index outside cq is dropped without any message.
                    if (byteIdx >= 0 && byteIdx < rec.cq.Length)
                    {
                        // newVal has already been checked to lie between 0 and 100, so the byte
                        // cast cannot wrap.
                        rec.cq[byteIdx] = (byte)newVal;
                    }
                }

                // ---------- 2. 碳化深度列（colC系列）----------
                else if (colName == "colC1" || colName == "colC2" || colName == "colC3")
                {
                    // colC1, colC2 and colC3 map to measurement slots 0, 1 and 2 of the area's
                    // three depth readings.
                    int areaIdx = colName == "colC1" ? 0 : (colName == "colC2" ? 1 : 2);

                    float newVal;
                    if (!float.TryParse(Convert.ToString(dgvDebound.Rows[logicRow].Cells[e.ColumnIndex].Value), out newVal))
                    {
                        MessageBox.Show("请输入有效的碳化深度值（数字）！");
                        this.BeginInvoke((Action)(() => { RefreshUIFromRecord(selectIdx); }));
                        return;
                    }

                    // Depths outside the range are clamped to between 0 and CARBON_DEPTH_MAX
                    // rather than rejected. For example, -0.5 is stored as 0.
                    if (newVal < 0f) newVal = 0f;
                    if (newVal > csGlobal.GlobalConst.CARBON_DEPTH_MAX) newVal = csGlobal.GlobalConst.CARBON_DEPTH_MAX;

                    // This writes into the carbonation data reached through p, the local copy of
                    // rec.para, which is stored back a few lines below.
                    p.carb.Area[logicRow].c[areaIdx] = newVal;
                }

                // ---------- 3. 非编辑列忽略 ----------
                else
                {
                    _isLoadingUI = false;
                    return;
                }

                // ---------- 4. 碳化深度重算 ----------
                p = RecalcAreaCarbonAvg(p, logicRow);
                p = RecalcTotalCarbonAvg(p);
                rec.para = p;
                // The record is stored before the native call because the call reads its input
                // from _allRecords[selectIdx].
                _allRecords[selectIdx] = rec;
                IntPtr outPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(csGlobal.HtResultDef)));
                try
                {
                    ReboundDll.ht_func_gouJian_one_dll(_allRecords[selectIdx], outPtr);
                    var recalc = (csGlobal.HtResultDef)Marshal.PtrToStructure(outPtr, typeof(csGlobal.HtResultDef));
                    _allRecords[selectIdx] = recalc;
                }
                finally
                {
                    Marshal.FreeHGlobal(outPtr);
                }

                _isLoadingUI = false;
                // Both deferred refreshes run on the UI thread after the edit has finished, and
                // they read the recalculated record at selectIdx.
                this.BeginInvoke((Action)(() =>
                {
                    RefreshUIFromRecord(selectIdx);
                    RefreshComponentRowStrength(selectIdx);
                }));
            }
            catch (Exception ex)
            {
                _isLoadingUI = false;
                MessageBox.Show("编辑重算失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Averages one area's three depth readings and rounds the result to the nearest 0.5 by
        /// looking at its hundredths. A fraction of .00 to .25 rounds down, .26 to .75 becomes .5,
        /// and .76 or more rounds up. It also stores the spread between the readings in
        /// limit_minus. For example, readings 1.0, 1.0 and 1.8 average 1.2667, whose hundredths
        /// give 27, so the stored average is 1.5.
        /// </summary>
        private csGlobal.htParaDef RecalcAreaCarbonAvg(csGlobal.htParaDef para, int areaIdx)
        {
            float t1 = para.carb.Area[areaIdx].c[0];
            float t2 = para.carb.Area[areaIdx].c[1];
            float t3 = para.carb.Area[areaIdx].c[2];

            float avg = (t1 + t2 + t3) / 3f;

            // The fraction is scaled to hundredths and rounded away from zero. For example, 2.254
            // gives 25.4, then 25, and the average is floored to 2.0. A fraction of .995 or more
            // rounds to 100 and takes the ceiling branch.
            int decimalPart = (int)Math.Round((avg - Math.Floor(avg)) * 100, MidpointRounding.AwayFromZero);

            if (decimalPart < 26)
            {
                avg = (float)Math.Floor(avg);
            }
            else if (decimalPart < 76)
            {
                avg = (float)Math.Floor(avg) + 0.5f;
            }
            else
            {
                avg = (float)Math.Ceiling(avg);
            }

            // A NaN reading would carry through the rounding, so a NaN result is stored as 0.
            if (float.IsNaN(avg)) avg = 0f;

            para.carb.Area[areaIdx].avg = avg;

            float min = Math.Min(t1, Math.Min(t2, t3));
            float max = Math.Max(t1, Math.Max(t2, t3));
            // limit_minus is the largest reading minus the smallest. For example, readings 1.0,
            // 1.5 and 2.0 give 1.0.
            para.carb.Area[areaIdx].limit_minus = max - min;

            return para;
        }




        /// <summary>
        /// Averages the per-area avg values over the first ceQu areas, capped at MAX_TEST_AREAS,
        /// and applies the same 0.5-step rounding. For example, area averages 1.0, 0 and 2.0 give a
        /// sum of 3 over a count of 2, which is 1.5 and stays 1.5.
        /// </summary>
        private csGlobal.htParaDef RecalcTotalCarbonAvg(csGlobal.htParaDef para)
        {
            int cnt = 0;
            float totalSum = 0f;

            for (int i = 0; i < para.ceQu && i < csGlobal.GlobalConst.MAX_TEST_AREAS; i++)
            {
                float a = para.carb.Area[i].avg;
                // An area whose average is zero or less counts as unmeasured and is left out of
                // both the sum and the count. With no measured areas, the total is 0.
                if (a > 0f)
                {
                    totalSum += a;
                    cnt++;
                }
            }

            if (cnt > 0)
            {
                totalSum = totalSum / cnt;
            }
            else
            {
                totalSum = 0f;
            }

            // Here the whole value is rounded to hundredths and the remainder modulo 100 is taken.
            // For example, 1.756 gives 175.6, then 176, leaving 76, so the ceiling 2.0 is used.
            int decimalPart = (int)Math.Round(totalSum * 100f, MidpointRounding.AwayFromZero) % 100;

            if (decimalPart < 26)
            {
                totalSum = (float)Math.Floor(totalSum);
            }
            else if (decimalPart < 76)
            {
                totalSum = (float)Math.Floor(totalSum) + 0.5f;
            }
            else
            {
                totalSum = (float)Math.Ceiling(totalSum);
            }

            if (float.IsNaN(totalSum)) totalSum = 0f;

            para.carb.avg = totalSum;

            return para;
        }



      

        /// <summary>
        /// Computes the age from the cast and test dates, counting both end days, and stores the
        /// cast date, age and test date on the selected record. It also updates the Age cell of the
        /// component row. No native recalculation happens here. A test date before the cast date
        /// only shows a warning, and nothing is stored.
        /// </summary>
        private void DateControl_Changed(object sender, EventArgs e)
        {
            if (_isLoadingUI) return;
            if (_allRecords == null || dgvComponent.SelectedRows.Count == 0) return;

            int idx = dgvComponent.SelectedRows[0].Index;
            if (idx >= _allRecords.Length) return;

            try
            {
                // .Date drops the time of day, so the age counts calendar days and the stored
                // times are midnight.
                DateTime castDate = dtpCast.Value.Date;
                DateTime testDate = dtpTest.Value.Date;

                if (testDate < castDate)
                {
                    MessageBox.Show("检测日期不能早于浇筑日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Both end days are counted, so the same day gives 1, and a test date on the 28th
                // after a cast on the 1st of the same month gives 27 + 1 = 28.
                int age = (testDate - castDate).Days + 1;

                csGlobal.HtResultDef rec = _allRecords[idx];
                rec.para.jz_time = DateTimeToTimeDef(castDate);
                rec.para.date = age;
                rec.ht_time = DateTimeToTimeDef(testDate);

                _allRecords[idx] = rec;

                // The component grid row is looked up with the same index as the record, relying
                // on the same alignment as the other handlers.
                DataGridViewRow row = dgvComponent.Rows[idx];
                if (row.Cells["Age"] != null)
                    row.Cells["Age"].Value = age;
            }
            catch (Exception ex)
            {
                MessageBox.Show("计算龄期失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Packs a DateTime into the native time structure of signed bytes. Only the last two
        /// digits of the year are kept, and week holds the DayOfWeek number, with Sunday as 0.
        /// </summary>
        private csGlobal.timeDef DateTimeToTimeDef(DateTime dt)
        {
            return new csGlobal.timeDef
            {
                year = (sbyte)(dt.Year % 100),
                month = (sbyte)dt.Month,
                day = (sbyte)dt.Day,
                hour = (sbyte)dt.Hour,
                min = (sbyte)dt.Minute,
                sec = (sbyte)dt.Second,
                week = (sbyte)dt.DayOfWeek
            };
        }













        /// <summary>
        /// Empty event handlers with no effect.
        /// </summary>
        private void splitContainer3_Panel2_Paint(object sender, PaintEventArgs e) { }
        private void label4_Click(object sender, EventArgs e) { }
        private void label16_Click(object sender, EventArgs e) { }
        private void label18_Click(object sender, EventArgs e) { }
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e) { }
        private void label22_Click(object sender, EventArgs e) { }


        /// <summary>
        /// A checkbox cell's new value is normally held in the edit until the cell loses focus.
        /// Committing on every content click makes the value take effect at once.
        /// </summary>
        private void dgvComponent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvComponent.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                dgvComponent.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Copies the name, number, grade, type, floor, layout, mould, surface and correction
        /// fields into the record at CurrentRow. Unlike the other handlers, it uses CurrentRow
        /// rather than the first selected row. It also derives the percentage of design grade and
        /// mirrors some fields into that grid row. No native recalculation is run.
        /// </summary>
        private void SaveUiMetaToCurrentRecord()
        {
            if (_allRecords == null || dgvComponent.CurrentRow == null) return;
            int idx = dgvComponent.CurrentRow.Index;

            if (idx >= _allRecords.Length) return;

            var rec = _allRecords[idx];
            var p = rec.para;

            // 1. 构件名称、构件编号、强度等级
            BinStructHelper.StringToSByteArray(txtCompName.Text, p.gjName);
            BinStructHelper.StringToSByteArray(txtCompNo.Text, p.compNo);
            BinStructHelper.StringToSByteArray(cbxGrade.Text, p.level);
            // The percentage is the strength already stored in the record divided by the grade's
            // nominal value, times 100. For example, a strength of 33 at C30 gives 110. Any grade
            // not listed gives 0.
            switch (cbxGrade.Text)
            {
                case "C15":
                    p.percent = rec.qianDu_value.str / 15f * 100f;
                    break;
                case "C20":
                    p.percent = rec.qianDu_value.str / 20f * 100f;
                    break;
                case "C25":
                    p.percent = rec.qianDu_value.str / 25f * 100f;
                    break;
                case "C30":
                    p.percent = rec.qianDu_value.str / 30f * 100f;
                    break;
                case "C35":
                    p.percent = rec.qianDu_value.str / 35f * 100f;
                    break;
                case "C40":
                    p.percent = rec.qianDu_value.str / 40f * 100f;
                    break;
                case "C45":
                    p.percent = rec.qianDu_value.str / 45f * 100f;
                    break;
                case "C50":
                    p.percent = rec.qianDu_value.str / 50f * 100f;
                    break;
                case "C55":
                    p.percent = rec.qianDu_value.str / 55f * 100f;
                    break;
                case "C60":
                    p.percent = rec.qianDu_value.str / 60f * 100f;
                    break;
                case "C65":
                    p.percent = rec.qianDu_value.str / 65f * 100f;
                    break;
                case "C70":
                    p.percent = rec.qianDu_value.str / 70f * 100f;
                    break;
                case "C75":
                    p.percent = rec.qianDu_value.str / 75f * 100f;
                    break;
                case "C80":
                    p.percent = rec.qianDu_value.str / 80f * 100f;
                    break;
                default:
                    p.percent = 0;
                    break;
            }


           


            // 2. 构件类型、楼层号

            switch (cbxCompType.Text)
            {
                case "梁":
                    p.type = 1;
                    break;
                case "柱":
                    p.type = 2;
                    break;
                case "墙":
                    p.type = 3;
                    break;
                case "板":
                    p.type = 4;
                    break;
                case "承台":
                    p.type = 5;
                    break;
                default:
                    p.type = 6;
                    break;

            }



            int floorNum;
            // A floor entry that is not an integer is stored as 0.
            if (int.TryParse(txtFloor.Text, out floorNum))
            {
                p.louCeng = floorNum;
            }
            else
            {
                p.louCeng = 0;
            }

            // Any text not listed is stored as 4, the same code as "其他布置".
            switch (cbxOrder.Text)
            {
                case "从左到右":
                    p.comOrder = 1;
                    break;
                case "从上到下":
                    p.comOrder = 2;
                    break;
                case "对称分布":
                    p.comOrder = 3;
                    break;
                case "其他布置":
                    p.comOrder = 4;
                    break;
                default:
                    p.comOrder = 4;
                    break;
            }

            // 构件模具、混凝土潮湿程度、混凝土表面光洁程度  等ComboBox信息
            switch (cbxMode.Text)
            {
                case "钢模":
                    p.comMode = 1;
                    break;
                case "铝模":
                    p.comMode = 2;
                    break;
                case "木模":
                    p.comMode = 3;
                    break;
                case "其他":
                    p.comMode = 4;
                    break;
                default:
                    p.comMode = 4;
                    break;
            }

            // Moisture and smoothness both fall back to code 1 (干燥 or 光洁) for any text not listed.
            switch (cbxDryWet.Text)
            {
                case "干燥":
                    p.comSurface = 1;
                    break;
                case "潮湿":
                    p.comSurface = 2;
                    break;
                default:
                    p.comSurface = 1;                 
                    break;
            }


            switch (cbxSmooth.Text)
            {
                case "光洁":
                    p.comSmoth = 1;
                    break;
                case "粗糙":
                    p.comSmoth = 2;
                    break;
                default:
                    p.comSmoth = 1;
                    break;
            }



            // 4. 抗压强度修正系数
            float coreCorr;
            // float.TryParse uses the current culture. A value that does not parse is stored as a
            // coefficient of 0.
            if (float.TryParse(txtCoreCorrect.Text, out coreCorr))
            {
                p.coreCorrect = coreCorr;
            }
            else
            {
                p.coreCorrect = 0f;
            }

            rec.para = p;
            // The record is stored before the grid cells are touched, so the record keeps the edit
            // even if a cell lookup below throws.
            _allRecords[idx] = rec;

            // 仅更新DataGridView文本，不重绘
            DataGridViewRow dgvRow = dgvComponent.CurrentRow;
            // The cells are addressed by column name, so dgvComponent must contain the CompName,
            // CompNo, Grade, Percent and Type columns.
            dgvRow.Cells["CompName"].Value = txtCompName.Text;
            dgvRow.Cells["CompNo"].Value = txtCompNo.Text;
            dgvRow.Cells["Grade"].Value = cbxGrade.Text;
            // The percentage is shown with one decimal and a % sign. For example, 110 is shown as
            // "110.0%".
            dgvRow.Cells["Percent"].Value = p.percent.ToString("0.0")+"%";
            dgvRow.Cells["Type"].Value = cbxCompType.Text;
        }

        /// <summary>
        /// Saves after the control has passed validation and lost focus, and is skipped while the
        /// UI is loading.
        /// </summary>
        private void UiMetaControl_Validated(object sender, EventArgs e)
        {
            if (_isLoadingUI) return;
            SaveUiMetaToCurrentRecord();
        }








        /// <summary>
        /// Checks every selected index before building anything, then creates an A4 landscape NPOI
        /// document. It adds one summary page and then one detail section per record, using the
        /// rule name and code that the native library returns for that record's standard. Any
        /// failure, including a failed check, shows the message with its stack trace. A failed
        /// check stops the export before any file is opened.
        /// </summary>
        private void ExportWordReport_HuiZong(System.Collections.Generic.List<int> selIdxList, string savePath)
        {
            try
            {
                // ===================== 安全检查 =====================
                if (selIdxList == null || selIdxList.Count == 0)
                    throw new Exception("没有选中的构件记录");
                if (_allRecords == null)
                    throw new Exception("_allRecords 为空，请先加载数据");

                // 检查所有选中的记录
                foreach (int idx in selIdxList)
                {
                    // All indices are checked up front, so one bad index or an uninitialised array
                    // aborts the export before the document is created.
                    if (idx >= _allRecords.Length)
                        throw new Exception($"索引 {idx} 超出范围，_allRecords 长度为 {_allRecords.Length}");

                    var rec = _allRecords[idx];
                    // 检查 para.carb.Area 数组是否已初始化
                    if (rec.para.carb.Area == null)
                        throw new Exception($"构件索引 {idx} 的碳化数组未初始化");
                    // 检查 cq 数组
                    if (rec.cq == null)
                        throw new Exception($"构件索引 {idx} 的回弹数组未初始化");
                }

                // ===================== 创建 Word 文档 =====================
                var document = new XWPFDocument();
                NpoiTableExt.SetA4LandscapeWithMargins(document);

                // ===================== 公共参数 =====================
                var project = GlobalProjectData.CurrentProject;
                var person = GlobalPersonData.CurrentAssign;
                // The device and rate values are read from the form once and shared by the summary
                // page and every detail page.
                var devModel = txtDevModel.Text;
                var devNo = txtDevNo.Text;
                var devCheck = txtDevCheck.Text;
                var rbFront = cbxRateFront.Text;
                var rbBack = cbxRateBack.Text;
                // ===================== 统计页 =====================
                CreateHuiZongSummaryPage(document, selIdxList, project, person,
                    devModel, devNo, devCheck, rbFront, rbBack);

                // ===================== 遍历每条构件 =====================
                int sheetIdx = 2;
                foreach (int idx in selIdxList)
                {
                    var rec = _allRecords[idx];
                    var para = rec.para;

                    string compName = BinStructHelper.SByteToString(para.gjName);
                    // The one-element array is a buffer that the native library fills with the
                    // rule definition for the record's standard.
                    csGlobal.ruleDef[] ruleArray = new csGlobal.ruleDef[1];
                    ReboundDll.ht_func_get_rule_dll(rec.para.guiChen, ruleArray);

                    string ruleName = BinStructHelper.SByteToString(ruleArray[0].RuleName);
                    string ruleCode = BinStructHelper.SByteToString(ruleArray[0].RuleCode);

                    CreateHuiZongDetailPage(document, rec, para, compName, ruleCode, ruleName, project, person,
                        devModel, devNo, devCheck, rbFront, rbBack,
                        sheetIdx, selIdxList.Count * 3);
                    sheetIdx += 2;
                }

                // ===================== 保存文档 =====================
                using (var fs = new FileStream(savePath, FileMode.Create))
                {
                    document.Write(fs);
                }
                document.Close();

                MessageBox.Show("导出成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show($"导出失败：{ex.Message}\n\n堆栈：{ex.StackTrace}",
                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }




    
}
