/*
 * Declares P/Invoke entry points into the native rebound calculation library, all with the Cdecl
 * calling convention. Callers allocate the arrays the native code fills, so they must be large
 * enough before each call.
 */
using System;
using System.Runtime.InteropServices;

namespace ReboundAnalyzer
{
    /// <summary>
    /// 回弹仪计算库(ReboundDll)的调用声明。结构体布局见 csGlobal；
    /// 在 Linux/Mono 下加载程序目录中的 libReboundDll.so。
    /// </summary>
    public static class ReboundDll
    {
        private const string DllName = "ReboundDll.dll";

        /// <summary>
        /// 从设备导出的二进制数据中读取全部构件记录和设备序列号、设备名称，返回记录条数
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Rebound_LoadAllItemromBin(byte[] buffer,
            [In, Out] csGlobal.HtResultDef[] outAllItems,
            [In, Out] sbyte[] outDevSn,
            [In, Out] sbyte[] outDevName);

        /// <summary>
        /// 查询规程信息，结果写入 rule[0]
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ht_func_get_rule_dll(csGlobal.StdType guiChen, [In, Out] csGlobal.ruleDef[] rule);

        /// <summary>
        /// 按记录中的参数重算一个构件，重算后的整条记录写入 result
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ht_func_gouJian_one_dll(csGlobal.HtResultDef record, IntPtr result);
    }
}
