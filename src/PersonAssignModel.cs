/*
 * Holds people data shared across forms: a roster of name and certificate pairs, and an assignment
 * that stores each role only by name. Both sit in static properties, so every form sees the same
 * instances for the life of the process until they are replaced.
 */
using System.Collections.Generic;

namespace ReboundAnalyzer
{
    /// <summary>
    /// 人员分工：各角色所选人员的姓名，随工程文件保存
    /// </summary>
    public class PersonAssignModel
    {
        public string TestPerson1 { get; set; } = "";      //检测
        public string ReCheckPerson { get; set; } = "";    //校核
        public string AuditPerson { get; set; } = "";      //审核
        public string ApprovePerson { get; set; } = "";    //批准
        public string CalcPerson { get; set; } = "";       //计算
    }

    /// <summary>
    /// 人员名册中的一人
    /// </summary>
    public class PersonInfoModel
    {
        public string Name { get; set; } = "";             //姓名
        public string CertNo { get; set; } = "";           //上岗证号
    }

    /// <summary>
    /// 人员名册（本次运行内有效）与当前人员分工
    /// </summary>
    public static class GlobalPersonData
    {
        public static List<PersonInfoModel> Persons { get; set; } = new List<PersonInfoModel>();

        public static PersonAssignModel CurrentAssign { get; set; } = new PersonAssignModel();

        /// <summary>
        /// 按姓名查上岗证号，空名或名册中没有的姓名返回""
        /// </summary>
        public static string GetCertNoByName(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return "";
            // Only the query is trimmed; roster names are compared as stored with exact equality,
            // and the first match wins, so two rows named 张三 give the first row's number.
            PersonInfoModel person = Persons.Find(x => x.Name == name.Trim());
            return person?.CertNo ?? "";
        }
    }
}
