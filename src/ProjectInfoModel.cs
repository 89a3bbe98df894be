/*
 * Holds the project details as one mutable object reached through
 * GlobalProjectData.CurrentProject, so every form and report reads the same instance. String
 * fields default to "" and can be read without null checks; numeric fields start at zero and
 * EntrustDate at DateTime.MinValue until set.
 */
using System;

namespace ReboundAnalyzer
{
    /// <summary>
    /// 工程信息：由工程信息窗体编辑，随工程文件(*.rebproj, JSON)和工程信息文件(*.prjinfo, XML)保存，
    /// 各报告从中取值。
    /// </summary>
    public class ProjectInfoModel
    {
        public string ProjectName { get; set; } = "";       //工程名称
        public string ProjectAddr { get; set; } = "";       //工程地址
        public string DesignUnit { get; set; } = "";        //设计单位
        public string ConstructUnit { get; set; } = "";     //施工单位
        public string SuperviseUnit { get; set; } = "";     //监理单位
        public string AdminUnit { get; set; } = "";         //监督单位
        public string BuildArea { get; set; } = "";         //建筑面积
        /// <summary>
        /// Stored as int, so the count is a whole number; the tests enter "12" and read back 12.
        /// </summary>
        public int CompCount { get; set; }                  //构件数量
        public string StructType { get; set; } = "";        //结构类型
        public string TestNo { get; set; } = "";            //试验编号
        public string TestReason { get; set; } = "";        //检测原因
        public string ReportNo { get; set; } = "";          //报告编号
        public string EntrustNo { get; set; } = "";         //委托编号
        public DateTime EntrustDate { get; set; }           //委托日期
        public string DeviceInfo { get; set; } = "";        //设备信息
        public string BuildOwnerUnit { get; set; } = "";    //建设单位
        public string ProduceUnit { get; set; } = "";       //生产单位
        public string DetectUnit { get; set; } = "";        //检测单位
        public string EntrustUnit { get; set; } = "";       //委托单位
        public string CarbonModel { get; set; } = "";       //碳化型号
        public string CarbonNo { get; set; } = "";          //碳化编号
        /// <summary>
        /// EnvTemp is a float while EnvHumidity is an int, so humidity keeps no decimal part.
        /// </summary>
        public float EnvTemp { get; set; }                  //环境温度
        public int EnvHumidity { get; set; }                //湿度
    }

    /// <summary>
    /// 程序内唯一的工程信息
    /// </summary>
    public static class GlobalProjectData
    {
        /// <summary>
        /// Assigning a new ProjectInfoModel resets every field at once, as the tests do before
        /// importing.
        /// </summary>
        public static ProjectInfoModel CurrentProject { get; set; } = new ProjectInfoModel();
    }
}
