/*
 * Holds the constants, enums and packed structs that describe rebound test records in binary form,
 * plus one instance property for each record kind. Every struct uses sequential layout with Pack =
 * 1, so Marshal.SizeOf equals the plain sum of its fields and BinStructHelper.StructToBytes and
 * BytesToStruct map them byte for byte. Fixed arrays and text are ByValArray fields whose
 * SizeConst sets their width. Nested structs are stored inline, so a size change in timeDef,
 * carbonDef or htParaDef shifts every later offset in HtResultDef and other embedding structs. The
 * instance properties are struct-valued, so reading one returns a copy: to change a field, copy
 * the value, edit it and assign it back, bearing in mind that copies share the same array
 * references.
 */
using System;
using System.Runtime.InteropServices;

namespace ReboundAnalyzer
{
    public class csGlobal
    {
        /// <summary>
        /// Several SizeConst values below refer to these constants, so changing one resizes the
        /// matching marshaled arrays and the byte length of every struct that uses them.
        /// </summary>
        public static class GlobalConst
        {
            /// <summary>
            /// 测试区域数量
            /// </summary>
            public const int MAX_TEST_AREAS = 16;
            /// <summary>
            /// 每个区域回弹数量
            /// </summary>
            public const int REBOUND_PER_AREA = 16;
            /// <summary>
            /// 碳化深度
            /// </summary>
            public const int CARBON_DEPTH_MAX = 6;

            /// <summary>
            /// The number of record slots, also the length of P_Map in record_head.
            /// </summary>
            public const Int32 max_record_item = 4000;

        }

        /// <summary>
        /// 角度类型
        /// </summary>
        public enum AngleType
        {
            /// <summary>
            /// These numbers are what htParaDef.angle stores, running from straight up (0) through
            /// HORIZONTAL (4) to straight down (8). Renumbering them changes how stored records are
            /// read.
            /// </summary>
            UP_90 = 0,
            UP_60 = 1,
            UP_45 = 2,
            UP_30 = 3,
            HORIZONTAL = 4,
            DOWN_30 = 5,
            DOWN_45 = 6,
            DOWN_60 = 7,
            DOWN_90 = 8,
        }

        /// <summary>
        /// 混凝土类型
        /// </summary>
        public enum ConcreteType
        {
            /// <summary>
            /// Marshaled as a 4-byte int when held in htParaDef.benSong.
            /// </summary>
            NON_PUMPED = 0,  //非泵送
            PUMPED = 1       //泵送
        }

        /// <summary>
        /// 标准类型（国标）
        /// </summary>
        public enum StdType
        {
            /// <summary>
            /// The values 0 to 34 are the numbers written into htParaDef.guiChen, so each entry
            /// must keep its number, with NON (34) last.
            /// </summary>
            STD_PUMPED = 0,  //标准泵送
            FuJian_NON_PUMPED_LS = 1,
            FuJian_NON_PUMPED_SS = 2,
            FuJian_PUMPED = 3,
            ShanXi_PUMPED = 4,
            ZheJian_PUMPED_SS = 5,
            ZheJian_PUMPED_LS = 6,
            LiaoNing_PUMPED = 7,
            NingXia_PUMPED = 8,
            LanZhou_PUMPED = 9,
            GanSu_QY_PUMPED = 10,
            BeiJing_PUMPED = 11,
            ShanDong_PUMPED = 12,
            QingDao_PUMPED = 13,
            AnHui_PUMPED = 14,
            GuiZhou_PUMPED = 15,
            HeNan_PUMPED = 16,
            HeBei_PUMPED = 17,
            YunNan_PUMPED = 18,
            YunNan_GL_PUMPED = 19,
            JiangSu_12_PUMPED = 20,
            JiangSu_15_PUMPED = 21,
            TianJin_PUMPED = 22,
            ChengDu_PUMPED = 23,
            ChongQing_PUMPED = 24,
            GuangDong_PUMPED = 25,
            ShenZheng_PUMPED = 26,
            XinJiang_PUMPED = 27,
            ShangHai_PUMPED = 28,
            TieLu_PUMPED = 29,
            GongLu_PUMPED = 30,
            ShuiYun_PUMPED = 31,
            ShuiLi_PUMPED = 32,
            GuanJiang_PUMPED = 33,
            NON = 34                  //地方标准
        }

        /// <summary>
        /// 表面类型
        /// </summary>
        public enum SurfaceType
        {
            SIDE = 0,     //侧面
            TOP = 1,      //顶面
            BOTTOM = 2    //底面
        }

        /// <summary>
        /// 测试项目设置
        /// </summary>
        public enum TestItemSet
        {
            /// <summary>
            /// start and end sit on either side of the nine item values 1 to 9.
            /// </summary>
            start = 0,
            GouJiangName = 1,
            CeQu = 2,
            CeMian = 3,
            Angle = 4,
            IsPumped = 5,
            TanHua = 6,
            GuiChen = 7,
            LeiXing = 8,
            JiaoZhu = 9,
            end = 10
        }

        /// <summary>
        /// Static, so it is shared by all csGlobal instances; it starts at 0.
        /// </summary>
        public static int recordItem_all = 0;

        /// <summary>
        /// 设备序列号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public static sbyte[] DeviceSn;

        /// <summary>
        /// 设备名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public static sbyte[] DeviceName;


        /// <summary>
        /// 时间结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct timeDef
        {
            /// <summary>
            /// Seven one-byte signed fields, 7 bytes in all, each holding -128 to 127.
            /// </summary>
            public sbyte year;
            public sbyte month;
            public sbyte day;
            public sbyte hour;
            public sbyte min;
            public sbyte sec;
            public sbyte week;
        } 
        /// <summary>
        /// 碳化深度方向值
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct carbonOneDef
        {
            /// <summary>
            /// With Pack = 1 the struct is 4 + 4 + 3 × 4 = 20 bytes.
            /// </summary>
            public float avg;                          //方向平均值
            public float limit_minus;                  //浮动限制
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public float[] c;                          //3个子值
        }

        /// <summary>
        /// 碳化深度结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct carbonDef
        {
            /// <summary>
            /// 4 bytes plus 16 inline carbonOneDef entries of 20 bytes each gives 324 bytes.
            /// </summary>
            public float avg;  //16个碳化深度区域的平均值
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalConst.MAX_TEST_AREAS)]
            public carbonOneDef[] Area;  // 16个碳化深度区域
        }
        /// <summary>
        /// 强度等级结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct strenthValue
        {
            /// <summary>
            /// Pack = 1 puts the float straight after this byte, so the struct is 5 bytes, where
            /// default alignment would make it 8.
            /// </summary>
            public sbyte overMaxMin;  //过大/过小标志
            public float str;         //强度值
        }
        /// <summary>
        /// 标定结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct correctDuDef
        {
            /// <summary>
            /// Three unsigned bytes followed by a float make 7 bytes per entry.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] dm;          //读数
            public float avg;         //平均值
        }

        /// <summary>
        /// 回弹率标定结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct correctDef
        {
            /// <summary>
            /// A 7-byte time, four 7-byte entries and a flag byte add up to 36 bytes.
            /// </summary>
            public timeDef crt_time;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public correctDuDef[] crt;  //4个标定值
            public sbyte isOK;
        }
        /// <summary>
        /// 设备系统结构体 - 与C++xhtdata.h完全一致
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sysDef
        {
            /// <summary>
            /// Summing the fields gives 2 + 1 + 1 + 7 + 1 + 1 + 4 + 4 + 7 + 1 + 20 = 49 bytes.
            /// </summary>
            public UInt16 light_level;           //LED亮度
            public byte aud_isOn;                //发声状态
            public byte time_off;                //关机定时
            public timeDef timeSet;              //设备时间
            public byte up_limit;                //强度上限
            public byte low_limit;               //强度下限
            public Int32 ht_correct;             //回弹率修正系数
            public UInt32 rebound_total;         //每批次于次数
            public timeDef time_correct;         //回弹率校准时间
            public byte language;                //语言
            /// <summary>
            /// Read through BytesToString, the text ends at the first zero byte, or after all 20 if
            /// none is present.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public sbyte[] ver;                  //设备型号
        } 
        /// <summary>
        /// 工程参数结构体 - 与C++htPara对应
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct htParaDef
        {
            /// <summary>
            /// When written with StringToSByteArray this holds at most 9 encoded bytes plus a
            /// terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public sbyte[] gjName;            //构件名称
            public byte ceQu;                 //测区
            /// <summary>
            /// The enum fields marshal as their underlying int, taking 4 bytes each rather than
            /// one.
            /// </summary>
            public SurfaceType ceMian;        //测面
            public AngleType angle;           //角度档位
            public ConcreteType benSong;      //混凝土类型
            /// <summary>
            /// The 324-byte carbonDef sits inline here, so every field after it starts 324 bytes
            /// later.
            /// </summary>
            public carbonDef carb;            //碳化深度结构
            public StdType guiChen;           //规程规范标准
            public byte pnt;                  //显示小数点位置
            public byte init_flag;            //已初始化标志
            public timeDef jz_time;          //时间
            public byte type;                 //类型
            public int louCeng;              //楼层
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public sbyte[] level;            //混凝土设计强度等级
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public sbyte[] compNo;             //测区编号
            public float coreCorrect;        //芯样修正系数
            public float percent;             //合格百分比
            public int date;                 //时间点
            /// <summary>
            /// The four trailing flag bytes bring the struct to 390 bytes in total.
            /// </summary>
            public byte comOrder;             //打印顺序
            public byte comMode;              //打印模式
            public byte comSurface;             //打印面数
            public byte comSmoth;             //平滑插值
        }
        /// <summary>
        /// 回弹测试结果结构体 - 对应handle_test输出
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HtResultDef
        {
            /// <summary>
            /// One byte per test area, MAX_TEST_AREAS long.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalConst.MAX_TEST_AREAS)]
            public byte[] rebound_ready;           //哪些测区填充完成了
            /// <summary>
            /// 256 is a literal equal to MAX_TEST_AREAS × REBOUND_PER_AREA (16 × 16). It does not
            /// follow those constants if they change.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] cq;              //回弹值，每个测区16个，MAX_TEST_AREAS×16
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalConst.MAX_TEST_AREAS)]
            public float[] cq_avg;         //每个回弹区的平均值，MAX_TEST_AREAS
            /// <summary>
            /// Sixteen 5-byte strenthValue entries take 80 bytes inline.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalConst.MAX_TEST_AREAS)]
            public strenthValue[] qianDu_Area; //每个测区的强度，MAX_TEST_AREAS
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalConst.MAX_TEST_AREAS)]
            public float[] angle_corr;  //角度修正值
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalConst.MAX_TEST_AREAS)]
            public float[] surface_corr; //测面修正值
            public byte cq_cur;                   //当前正在进行哪个测区
            public float qianDu_min;       //最小强度值
            public float qianDu_max;       //最大强度值
            public float qianDu_avg;       //平均强度值
            public float pumped_corr;      //泵送混凝土修正
            public strenthValue qianDu_value;     //最终（回归方程）强度
            public float qianDu_delta;     //强度的离散值
            public timeDef ht_time;           //测试时间
            /// <summary>
            /// The full 390-byte htParaDef is embedded at the end, so each result record carries
            /// its own copy of the parameters.
            /// </summary>
            public htParaDef para;           //当时的参数
        }

        /// <summary>
        /// 记录头结构体 - 与C++record_head_def一致
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct record_head
        {
            /// <summary>
            /// These fields are private and the struct exposes no members, so outside code can
            /// marshal a record_head as a whole but cannot read its fields. It totals 1 + 4 × 2 +
            /// 4000 × 2 = 8009 bytes.
            /// </summary>
            byte P_Magic;
            UInt16 P_Size;
            UInt16 P_Used_Num;
            UInt16 P_Item_Cur;
            UInt16 P_Item_LastFree;
            /// <summary>
            /// P_Map's length follows max_record_item, with one UInt16 per record slot.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalConst.max_record_item)]
            UInt16[] P_Map;
        }

        /// <summary>
        /// 规则信息结构体 - 对应查询command 0xC1结果
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ruleDef
        {
            /// <summary>
            /// Two fixed 30-byte text fields and a 4-byte int make 64 bytes. Text in each field
            /// ends at the first zero byte when decoded with BytesToString.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public sbyte[] RuleName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public sbyte[] RuleCode;
            public int pumped;
        }

        #region 对象
        /// <summary>
        /// 系统参数（设备参数）
        /// </summary>
        public sysDef sysPara { get; set; }
        /// <summary>
        /// 回弹参数
        /// </summary>
        public htParaDef HtParaSys { get; set; }
        /// <summary>
        /// 回弹参数（工程）
        /// </summary>
        public htParaDef HtPara { get; set; }
        /// <summary>
        /// 临时回弹参数
        /// </summary>
        public htParaDef HtParaTemp { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public timeDef locTime { get; set; }
        /// <summary>
        /// 记录头
        /// </summary>
        public record_head p_head { get; set; }
        /// <summary>
        /// 回弹结果
        /// </summary>
        public HtResultDef result { get; set; }
        /// <summary>
        /// 标定
        /// </summary>
        public correctDef HtCorect { get; set; }
        /// <summary>
        /// 规则
        /// </summary>
        public ruleDef HtRule { get; set; }
        #endregion
    }
}
