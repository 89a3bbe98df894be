/*
 * STAND-IN for the rebound hammer maker's native calculation library (ReboundDll).
 * The real library cannot be had. This replacement is written from its callers in src/
 * (ReboundDll.cs, csGlobal.cs, FrmMain*.cs) and does the real work after JGJ/T 23-2011
 * for every rule: it reads the hammer's .bin export, answers rule look-ups and recomputes
 * a member. The project's build compiles it with gcc into libReboundDll.so beside the program.
 */
#include <stdint.h>
#include <string.h>
#include <stdlib.h>
#include <math.h>
#include <iconv.h>

#pragma pack(push, 1)
typedef struct { int8_t year, month, day, hour, min, sec, week; } timeDef;
typedef struct { float avg; float limit_minus; float c[3]; } carbonOneDef;
typedef struct { float avg; carbonOneDef Area[16]; } carbonDef;
typedef struct { int8_t overMaxMin; float str; } strenthValue;

typedef struct {
    int8_t gjName[10];
    uint8_t ceQu;
    int32_t ceMian;       /* SurfaceType */
    int32_t angle;        /* AngleType */
    int32_t benSong;      /* ConcreteType */
    carbonDef carb;
    int32_t guiChen;      /* StdType */
    uint8_t pnt;
    uint8_t init_flag;
    timeDef jz_time;
    uint8_t type;
    int32_t louCeng;
    int8_t level[4];
    int8_t compNo[5];
    float coreCorrect;
    float percent;
    int32_t date;
    uint8_t comOrder, comMode, comSurface, comSmoth;
} htParaDef;

typedef struct {
    uint8_t rebound_ready[16];
    uint8_t cq[256];
    float cq_avg[16];
    strenthValue qianDu_Area[16];
    float angle_corr[16];
    float surface_corr[16];
    uint8_t cq_cur;
    float qianDu_min, qianDu_max, qianDu_avg, pumped_corr;
    strenthValue qianDu_value;
    float qianDu_delta;
    timeDef ht_time;
    htParaDef para;
} HtResultDef;

typedef struct { int8_t RuleName[30]; int8_t RuleCode[30]; int32_t pumped; } ruleDef;
#pragma pack(pop)

_Static_assert(sizeof(htParaDef) == 390, "htParaDef must be 390 bytes");
_Static_assert(sizeof(HtResultDef) == 967, "HtResultDef must be 967 bytes");
_Static_assert(sizeof(ruleDef) == 64, "ruleDef must be 64 bytes");

#define MAX_RECORDS 4000
#define DEV_TEXT_LEN 13
#define MAX_AREAS 16
#define READINGS 16

enum { SURFACE_SIDE = 0, SURFACE_TOP = 1, SURFACE_BOTTOM = 2 };
enum { ANGLE_HORIZONTAL = 4 };
enum { CONCRETE_PUMPED = 1 };
enum { RULE_COUNT = 35 };

/* .bin: Int32 count N, N records, device serial (13 bytes), device name (13 bytes). The caller
 * hands in a buffer of MAX_RECORDS records plus 4 bytes. */
int Rebound_LoadAllItemromBin(const uint8_t *buffer, HtResultDef *outAllItems, int8_t *outDevSn, int8_t *outDevName)
{
    const size_t bufferSize = (size_t)MAX_RECORDS * sizeof(HtResultDef) + 4;
    int32_t count;
    memcpy(&count, buffer, sizeof(count));
    if (count < 0 || count > MAX_RECORDS)
        return 0;

    memcpy(outAllItems, buffer + 4, (size_t)count * sizeof(HtResultDef));
    size_t offset = 4 + (size_t)count * sizeof(HtResultDef);
    if (offset + DEV_TEXT_LEN <= bufferSize)
        memcpy(outDevSn, buffer + offset, DEV_TEXT_LEN);
    if (offset + 2 * DEV_TEXT_LEN <= bufferSize)
        memcpy(outDevName, buffer + offset + DEV_TEXT_LEN, DEV_TEXT_LEN);
    return count;
}

/* Names as the rule box lists them, in StdType order. */
static const char *const ruleNames[RULE_COUNT] = {
    "全国规程", "福建卵石", "福建碎石", "福建泵送", "陕西泵送", "浙江泵送碎石", "浙江泵送卵石",
    "辽宁泵送", "宁夏泵送", "甘肃兰州", "甘肃庆阳", "北京规程", "山东规程", "青岛规程",
    "安徽规程", "贵州规程", "河南泵送", "河北规程", "云南泵送", "云南公路工程", "江苏一二",
    "江苏一五", "天津泵送", "成都泵送", "重庆规程", "广东泵送", "深圳规程", "新疆规程",
    "上海规程", "铁路工程", "公路路基路面", "水运规程", "水利规程", "T/CECS 801-2021", "其他"
};

/* pumped: 0 never, 1 always, 2 as the record's benSong says */
static int RulePumped(int32_t guiChen)
{
    if (guiChen == 1 || guiChen == 2) return 0;
    if (guiChen == 0 || guiChen == RULE_COUNT - 1) return 2;
    return 1;
}

static void Utf8ToGb2312(const char *text, int8_t *dest, size_t destLen)
{
    memset(dest, 0, destLen);
    iconv_t cd = iconv_open("GB2312", "UTF-8");
    if (cd == (iconv_t)-1)
        return;
    char *in = (char *)text;
    size_t inLeft = strlen(text);
    char *out = (char *)dest;
    size_t outLeft = destLen - 1;
    iconv(cd, &in, &inLeft, &out, &outLeft);
    iconv_close(cd);
}

void ht_func_get_rule_dll(int32_t guiChen, ruleDef *rule)
{
    memset(rule, 0, sizeof(*rule));
    if (guiChen < 0 || guiChen >= RULE_COUNT)
        return;
    Utf8ToGb2312(ruleNames[guiChen], rule->RuleName, sizeof(rule->RuleName));
    Utf8ToGb2312("JGJ/T 23-2011", rule->RuleCode, sizeof(rule->RuleCode));
    rule->pumped = RulePumped(guiChen);
}

static double RoundTo(double value, double step)
{
    return round(value / step) * step;
}

static double Interpolate(const double *values, double rm)
{
    static const double rows[4] = { 20.0, 30.0, 40.0, 50.0 };
    if (rm <= rows[0]) return values[0];
    if (rm >= rows[3]) return values[3];
    int k = 0;
    while (rm > rows[k + 1]) k++;
    return values[k] + (values[k + 1] - values[k]) * (rm - rows[k]) / (rows[k + 1] - rows[k]);
}

/* Angle correction by AngleType (UP_90 .. DOWN_90) at Rm 20/30/40/50. */
static double AngleCorrection(int32_t angle, double rm)
{
    static const double table[9][4] = {
        { -6.0, -5.0, -4.0, -3.5 }, { -5.0, -4.0, -3.5, -3.0 }, { -4.0, -3.5, -3.0, -2.5 },
        { -3.0, -2.5, -2.0, -1.5 }, { 0.0, 0.0, 0.0, 0.0 },     { 2.5, 2.0, 1.5, 1.0 },
        { 3.0, 2.5, 2.0, 1.5 },     { 3.5, 3.0, 2.5, 2.0 },     { 4.0, 3.5, 3.0, 2.5 }
    };
    if (angle < 0 || angle > 8 || angle == ANGLE_HORIZONTAL) return 0.0;
    return Interpolate(table[angle], rm);
}

/* Surface correction on the angle-corrected rebound value. */
static double SurfaceCorrection(int32_t surface, double r)
{
    if (r < 20.0) r = 20.0;
    if (surface == SURFACE_TOP)
        return r >= 45.0 ? 0.0 : 2.5 - 0.1 * (r - 20.0);
    if (surface == SURFACE_BOTTOM)
        return r >= 50.0 ? 0.0 : -3.0 + 0.1 * (r - 20.0);
    return 0.0;
}

static int CompareBytes(const void *a, const void *b)
{
    return (int)*(const uint8_t *)a - (int)*(const uint8_t *)b;
}

void ht_func_gouJian_one_dll(HtResultDef record, HtResultDef *result)
{
    HtResultDef rec = record;
    htParaDef *p = &rec.para;
    int areas = p->ceQu < MAX_AREAS ? p->ceQu : MAX_AREAS;

    double dm = p->carb.avg;
    if (dm < 0.0) dm = 0.0;
    if (dm > 6.0) dm = 6.0;
    int rulePumped = RulePumped(p->guiChen);
    int pumped = rulePumped == 1 || (rulePumped == 2 && p->benSong == CONCRETE_PUMPED);

    double sum = 0.0, min = 0.0;
    int belowRange = 0;
    for (int i = 0; i < areas; i++)
    {
        uint8_t sorted[READINGS];
        memcpy(sorted, &rec.cq[i * READINGS], READINGS);
        qsort(sorted, READINGS, 1, CompareBytes);
        int kept = 0;
        for (int j = 3; j < READINGS - 3; j++) kept += sorted[j];
        double rm = RoundTo(kept / 10.0, 0.1);

        double angleCorr = AngleCorrection(p->angle, rm);
        double surfaceCorr = SurfaceCorrection(p->ceMian, rm + angleCorr);
        double r = rm + angleCorr + surfaceCorr;
        double f = pumped ? 0.034488 * pow(r, 1.9400) * pow(10.0, -0.0173 * dm)
                          : 0.025 * pow(r, 2.0108) * pow(10.0, -0.0358 * dm);
        f = RoundTo(f, 0.1);

        rec.cq_avg[i] = (float)rm;
        rec.angle_corr[i] = (float)angleCorr;
        rec.surface_corr[i] = (float)surfaceCorr;
        if (f < 10.0) { rec.qianDu_Area[i].overMaxMin = -1; f = 10.0; belowRange = 1; }
        else if (f > 60.0) { rec.qianDu_Area[i].overMaxMin = 1; f = 60.0; }
        else rec.qianDu_Area[i].overMaxMin = 0;
        rec.qianDu_Area[i].str = (float)f;

        sum += f;
        if (i == 0 || f < min) min = f;
    }
    rec.pumped_corr = 0.0f;

    double mean = areas > 0 ? RoundTo(sum / areas, 0.1) : 0.0;
    double squares = 0.0;
    for (int i = 0; i < areas; i++)
        squares += (rec.qianDu_Area[i].str - mean) * (rec.qianDu_Area[i].str - mean);
    double delta = areas > 1 ? RoundTo(sqrt(squares / (areas - 1)), 0.01) : 0.0;
    rec.qianDu_avg = (float)mean;
    rec.qianDu_delta = (float)delta;
    rec.qianDu_min = (float)min;

    if (belowRange)
    {
        rec.qianDu_value.overMaxMin = -1;
        rec.qianDu_value.str = 10.0f;
    }
    else if (areas < 10)
    {
        rec.qianDu_value.overMaxMin = 2;
        rec.qianDu_value.str = (float)min;
    }
    else
    {
        double estimate = RoundTo(mean - 1.645 * delta, 0.1);
        rec.qianDu_value.overMaxMin = estimate > 60.0 ? 1 : 0;
        rec.qianDu_value.str = (float)(estimate > 60.0 ? 60.0 : estimate);
    }

    memcpy(result, &rec, sizeof(rec));
}
