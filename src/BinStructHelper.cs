/*
 * Converts between managed values and the fixed-size byte layouts of device records. Text arrives
 * as zero-terminated sbyte buffers that BytesToString or SByteToString decode as GB2312. Text goes
 * back out through StringToSByteArray, which uses GB2312 and keeps a terminator, or through
 * StringToBytes, which uses the default encoding and zero-pads. StructToBytes and BytesToStruct
 * copy a whole struct through a temporary unmanaged buffer sized by Marshal.SizeOf, so they depend
 * on the struct's declared layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ReboundAnalyzer
{
    /// <summary>
    /// 二进制结构体转换辅助类
    /// 用于C#结构体与二进制数据之间的转换
    /// </summary>
    public class BinStructHelper
    {
        /// <summary>
        /// sbyte字节数组转字符串（核心转换方法）
        /// </summary>
        public static string BytesToString(sbyte[] sBytes)
        {
            // A null or empty buffer yields an empty string before any encoding is looked up.
            if (sBytes == null || sBytes.Length == 0)
                return string.Empty;

            // 步骤1：sbyte[] → byte[]（数据转换，核心）
            byte[] bytes = Array.ConvertAll(sBytes, b => (byte)b);

            // 步骤2：找结束符\0，截取有效字节
            int endIndex = Array.IndexOf(bytes, (byte)0);
            // With no zero byte the whole buffer counts as text. For example, {0x41, 0x42, 0,
            // 0x43} decodes only "AB". The result is then trimmed, which SByteToString does not
            // do.
            if (endIndex == -1)
                endIndex = bytes.Length;

            // 步骤3：用GB2312解码为字符串（保证中文设备名显示）
            return Encoding.GetEncoding("GB2312").GetString(bytes, 0, endIndex).Trim();
        }

        /// <summary>
        /// 将sbyte数组转换为字符串
        /// 处理空数据和编码问题
        /// </summary>
        public static string SByteToString(sbyte[] sBytes)
        {
            if (sBytes == null || sBytes.Length == 0)
                return "";

            // 1. 转换为无符号字节数组
            byte[] bytes = Array.ConvertAll(sBytes, b => (byte)b);

            // 2. 查找NULL终止符（\0）
            int nullIndex = 0;
            // Scans up to the first zero byte. Unlike BytesToString the decoded text is not
            // trimmed, so leading or trailing spaces survive.
            while (nullIndex < bytes.Length && bytes[nullIndex] != 0)
                nullIndex++;

            // 3. 提取NULL之前的有效字节
            if (nullIndex == 0)
                return "";

            byte[] validBytes = new byte[nullIndex];
            Array.Copy(bytes, validBytes, nullIndex);

            // 4. 使用GB2312编码（中文系统通用）
            return Encoding.GetEncoding("GB2312").GetString(validBytes);
        }

        /// <summary>
        /// 将字符串转换为字节数组 - 固定长度版本
        /// </summary>
        /// <param name="str">输入字符串</param>
        /// <param name="len">目标长度</param>
        /// <returns>固定长度的字节数组</returns>
        public static byte[] StringToBytes(string str, int len)
        {
            byte[] data = new byte[len];
            byte[] bytes = Encoding.Default.GetBytes(str);

            // Longer encodings are cut at len with no terminator added, and shorter ones leave
            // zero padding: "abc" with len 5 gives 61 62 63 00 00. A null str makes GetBytes
            // throw.
            Array.Copy(bytes, data, Math.Min(bytes.Length, len));
            return data;
        }

        /// <summary>
        /// 将字符串转换为sbyte数组
        /// </summary>
        public static void StringToSByteArray(string src, sbyte[] destBuf)
        {
            // The whole buffer is zeroed first so no bytes from earlier content can follow the
            // new, possibly shorter text.
            for (int i = 0; i < destBuf.Length; i++)
                destBuf[i] = 0;

            // A null source is written as an empty string; GB2312 matches the decoders above, so
            // Chinese names read back as typed.
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(src ?? "");
            // The last byte stays free as the terminator, so a 10-byte buffer holds at most 9
            // encoded bytes. An empty buffer gives -1 here, and the loop copies nothing.
            int copyLen = Math.Min(bytes.Length, destBuf.Length - 1);
            for (int i = 0; i < copyLen; i++)
                destBuf[i] = (sbyte)bytes[i];
        }

        /// <summary>
        /// 将结构体转换为字节数组
        /// </summary>
        public static byte[] StructToBytes<T>(T struc) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] buffer = new byte[size];

            // The unmanaged scratch block is freed in finally, so it is released even when
            // marshaling throws.
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                // false because the freshly allocated block holds no earlier structure whose
                // contents would need releasing first.
                Marshal.StructureToPtr(struc, ptr, false);
                Marshal.Copy(ptr, buffer, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            return buffer;
        }

        /// <summary>
        /// 将字节数组转换为结构体
        /// </summary>
        public static T BytesToStruct<T>(byte[] buf) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(size);

            try
            {
                // Only the first Marshal.SizeOf bytes of buf are read and any extra bytes are
                // ignored. A shorter buf makes Marshal.Copy throw.
                Marshal.Copy(buf, 0, ptr, size);
                return (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
    }
}
