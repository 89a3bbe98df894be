/*
 * Builds rebound-hammer member records in the program's fixed-size structs and has the native
 * library compute their results. It then writes them to a .bin file that the main window's Open
 * loads. Member fills in the readings and parameters, Compute passes the struct to the library and
 * marshals the result back, and WriteBin frames the records with their count and the device serial
 * and model. Each file goes into a new temporary folder of its own.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ReboundAnalyzer.Tests
{
    /// <summary>
    /// Builds hammer records and writes them in the .bin layout that the loader reads.
    /// </summary>
    public static class Records
    {
        /// <summary>
        /// Encodes text as GB2312 into a zero-filled buffer of exactly length bytes and truncates
        /// longer text. C30 in 4 gives three bytes and a trailing zero. Each Chinese character
        /// takes two bytes, so 一层柱1 uses 7 of its 10, and a cut can fall between the two bytes of
        /// one character.
        /// </summary>
        public static sbyte[] Gb(string text, int length)
        {
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(text);
            var buffer = new sbyte[length];
            for (int i = 0; i < bytes.Length && i < length; i++) buffer[i] = (sbyte)bytes[i];
            return buffer;
        }

        /// <summary>
        /// A member whose area i, reading j is reading(i, j); its results come from the library,
        /// as a device export carries them.
        /// </summary>
        public static csGlobal.HtResultDef Member(string name, string no, int areas, Func<int, int, int> reading,
            csGlobal.StdType rule = csGlobal.StdType.STD_PUMPED)
        {
            // The array sizes follow the struct layout: 16 areas with 16 readings each, 256 in
            // all. Areas past the given count keep zeros.
            var rec = new csGlobal.HtResultDef
            {
                rebound_ready = new byte[16],
                cq = new byte[256],
                cq_avg = new float[16],
                qianDu_Area = new csGlobal.strenthValue[16],
                angle_corr = new float[16],
                surface_corr = new float[16],
                ht_time = new csGlobal.timeDef { year = 25, month = 3, day = 20 },
            };
            // Reading j of area i sits at i*16+j, so area 2 reading 3 goes to cq[35]. The byte
            // cast keeps only the low 8 bits, so a reading of 300 would be stored as 44.
            for (int i = 0; i < areas; i++)
                for (int j = 0; j < 16; j++)
                    rec.cq[i * 16 + j] = (byte)reading(i, j);

            var p = new csGlobal.htParaDef
            {
                gjName = Gb(name, 10),
                compNo = Gb(no, 5),
                level = Gb("C30", 4),
                ceQu = (byte)areas,
                ceMian = csGlobal.SurfaceType.SIDE,
                angle = csGlobal.AngleType.HORIZONTAL,
                benSong = csGlobal.ConcreteType.PUMPED,
                guiChen = rule,
                pnt = 16,
                jz_time = new csGlobal.timeDef { year = 25, month = 2, day = 10 },
                type = 2,
                louCeng = 3,
                coreCorrect = 1f,
                date = 39,
                comOrder = 1,
                comMode = 1,
                comSurface = 1,
                comSmoth = 1,
                carb = new csGlobal.carbonDef { avg = 1f, Area = new csGlobal.carbonOneDef[16] },
            };
            // Every carb.Area entry gets avg 1 and three values of 1, which matches carb.avg.
            for (int i = 0; i < 16; i++)
                p.carb.Area[i] = new csGlobal.carbonOneDef { avg = 1f, c = new[] { 1f, 1f, 1f } };
            rec.para = p;
            return Compute(rec);
        }

        public static csGlobal.HtResultDef Compute(csGlobal.HtResultDef rec)
        {
            // The library writes its result into unmanaged memory of the struct's size. The result
            // is copied back as a new struct, and the memory is freed in finally even if the call
            // throws.
            IntPtr result = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(csGlobal.HtResultDef)));
            try
            {
                ReboundDll.ht_func_gouJian_one_dll(rec, result);
                return (csGlobal.HtResultDef)Marshal.PtrToStructure(result, typeof(csGlobal.HtResultDef));
            }
            finally
            {
                Marshal.FreeHGlobal(result);
            }
        }

        /// <summary>
        /// The file holds a 4-byte record count, then each record's struct bytes in order, then
        /// serial and model as 13 GB2312 bytes each. The file is always named export.bin inside a
        /// fresh folder.
        /// </summary>
        public static string WriteBin(string serial, string model, params csGlobal.HtResultDef[] records)
        {
            string path = Path.Combine(TempDir(), "export.bin");
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(records.Length);
                foreach (var rec in records) writer.Write(BinStructHelper.StructToBytes(rec));
                foreach (sbyte b in Gb(serial, 13)) writer.Write(b);
                foreach (sbyte b in Gb(model, 13)) writer.Write(b);
            }
            return path;
        }

        public static string TempDir()
        {
            // Each call creates a new folder, named by a 32-digit GUID, under rebound-tests in the
            // system temp path, and nothing here deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "rebound-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
