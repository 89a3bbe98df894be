/*
 * Loads toolbar images from embedded resources named "ReboundAnalyzer.Resources.<name>.png". Each
 * property read builds a new Bitmap, so each caller gets its own image.
 */
using System.Drawing;

namespace ReboundAnalyzer.Properties
{
    /// <summary>
    /// 工具栏图片。原图缺失，Resources 目录下是空白占位图，作为内嵌资源编入程序集。
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap 打开 => GetImage("打开");
        internal static Bitmap 读取数据 => GetImage("读取数据");
        internal static Bitmap 保存 => GetImage("保存");
        internal static Bitmap 工程信息 => GetImage("工程信息");
        internal static Bitmap 人员信息 => GetImage("人员信息");
        internal static Bitmap 生成报告 => GetImage("生成报告");
        internal static Bitmap 关于 => GetImage("关于");

        private static Bitmap GetImage(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("ReboundAnalyzer.Resources." + name + ".png"))
            using (var image = Image.FromStream(stream))
            {
                // Copying into a new Bitmap lets the stream and source image be disposed, since an
                // Image made by FromStream needs its stream kept open.
                return new Bitmap(image);
            }
        }
    }
}
