/*
 * Stand-in for the native fetal model engine FetalSimDll.dll that 004's FetalSimLive and
 * FetalSimPreview call by P/Invoke. Not the real physiological model: a plain generator that
 * steps a uterine contraction cycle and a fetal heart rate from the FETAL_INPUT fields
 * (baseline, offsets, accelerations, decelerations, variability, contraction interval, duration
 * and height), one step of DT seconds per FetalSimUpdate call.
 * Units as 004's FetalSimBase fills them: contractCT, DecelOnset, DecelDuration and the custom
 * decel times in seconds from the start of a contraction, contractInterval in minutes,
 * LTVBaseFreq in cycles per minute, DecelCustomSlope in bpm per minute.
 * Built by build.sh as libFetalSim.so; 004's CtgStreaming.dll.config maps both DllImport names
 * ("FetalSimDll.dll", "FetalSimDLL.dll") to it on Mono.
 */
#include <math.h>

#define DT 0.25 /* seconds per update: 4 Hz, the CTG sample rate */

typedef struct
{
    int update, newIC, ICnumber;
    float ICSetTime, NextICSetTime;
    int forceContraction, ControlledDecels;
    float baseHR, fHypotension, fStimulation, BasefSPO2;
    float LTVBaseGain, LTVBaseFreq, STVBaseGain;
    float PlacentalInsuff, HeadCompress, CordCompress;
    float DecelOnset, DecelDuration, DecelHRDepth;
    int CustomDecelInUse;
    float DecelCustomDecTime, DecelCustomAccTime, DecelCustomSlope, DecelCustomSmooth;
    float contractCT, contractBaseGain, tonus, contractInterval, dilatation;
    int MomPosition;
    float effacement, station;
    int fSinusoid, pushing, inLabor, MomOnO2, Amnioinfusion, InhibitRandom, UARef;
    int Oxytocin, Terbutaline, MagnesiumSulfate, Nifedipine, OpenIV, ProlapsedCord;
    unsigned char status;
    int USOffset;
} FETAL_INPUT;

enum { RELAXED = 0, CONTRACTING = 1, CONTRACTED = 2, RELAXING = 3 };

typedef struct
{
    int FHR;
    float contractionPressure;
    float scenarioTime;
    int phase;
    int status;
} FETAL_OUTPUT;

static double now;          /* scenario time, s */
static double cycle;        /* time since the current contraction started, s */
static double stv;          /* short term variability, bpm */
static unsigned int seed;
static double contractedBegin = 0.85, contractedEnd = 0.85, minPressure = 10;
static FETAL_OUTPUT last;

static double noise(void) /* -1..1 */
{
    seed = seed * 1103515245u + 12345u;
    return ((seed >> 16) & 0x7fff) / 16383.5 - 1.0;
}

/* Contraction shape at time c into the cycle: 0 outside, rising to 1 in the middle. */
static double shape(double c, double ct)
{
    if (ct <= 1 || c < 0 || c >= ct)
        return 0;
    double s = sin(M_PI * c / ct);
    return s * s;
}

static double ease(double x, double smooth)
{
    if (smooth <= 0)
        return x;
    if (smooth > 1)
        smooth = 1;
    return x + smooth * ((1 - cos(M_PI * x)) / 2 - x);
}

/* Depth (bpm, positive) of a controlled deceleration at time c into the cycle. */
static double controlledDecel(const FETAL_INPUT *in, double c)
{
    double u = c - in->DecelOnset, dur = in->DecelDuration, depth = in->DecelHRDepth;
    if (dur <= 0 || u < 0 || u >= dur)
        return 0;
    if (!in->CustomDecelInUse)
        return depth * sin(M_PI * u / dur);

    double dec = in->DecelCustomDecTime, acc = in->DecelCustomAccTime;
    double nadirEnd = dur - acc > dec ? dur - acc : dec;
    double nadir = depth - in->DecelCustomSlope * (nadirEnd - dec) / 60;
    if (u < dec)
        return depth * ease(u / dec, in->DecelCustomSmooth);
    if (u < nadirEnd)
        return depth - in->DecelCustomSlope * (u - dec) / 60;
    return acc > 0 ? nadir * ease((dur - u) / acc, in->DecelCustomSmooth) : 0;
}

int FetalSimInitialize(float begin, float end, float minimumPressure)
{
    contractedBegin = begin;
    contractedEnd = end;
    minPressure = minimumPressure;
    now = 0;
    cycle = 0;
    stv = 0;
    seed = 1;
    last.FHR = 0;
    last.contractionPressure = 0;
    last.scenarioTime = 0;
    last.phase = RELAXED;
    last.status = 0;
    return 0;
}

int FetalSimUpdate(int execMode, FETAL_INPUT *in, FETAL_OUTPUT *out)
{
    (void)execMode; /* 18: fetal HR and UA in real time, the only mode 004 asks for */
    if (!in->update)
    {
        *out = last;
        return 0;
    }

    now += DT;
    double ct = in->contractCT, interval = in->contractInterval * 60;
    cycle += DT;
    if (interval > 0 && cycle >= (interval > ct ? interval : ct))
        cycle = 0;

    double s = shape(cycle, ct);
    double height = in->contractBaseGain - in->tonus;
    double ua = in->tonus + height * s;

    int phase;
    if (s == 0 || height * s < minPressure)
        phase = RELAXED;
    else if (cycle < ct / 2)
        phase = s >= contractedBegin ? CONTRACTED : CONTRACTING;
    else
        phase = s >= contractedEnd ? CONTRACTED : RELAXING;

    double fhr = in->baseHR;
    if (in->fSinusoid)
    {
        fhr += 10 * sin(2 * M_PI * 3 * now / 60);
    }
    else
    {
        fhr += 2.5 * in->LTVBaseGain * sin(2 * M_PI * in->LTVBaseFreq * now / 60);
        stv = 0.8 * stv + 0.6 * in->STVBaseGain * noise();
        fhr += stv;
    }
    fhr += 15 * in->fHypotension * s;                                 /* acceleration */
    fhr -= 20 * in->HeadCompress * s;                                 /* early: mirrors UA */
    fhr -= 30 * in->PlacentalInsuff * shape(cycle - ct / 3, ct);      /* late: lags UA */
    fhr -= 60 * in->CordCompress * (s * 4 > 1 ? 1 : s * 4);           /* variable: abrupt */
    if (in->ControlledDecels)
        fhr -= controlledDecel(in, cycle);

    out->FHR = (int)lround(fhr < 0 ? 0 : fhr);
    out->contractionPressure = (float)ua;
    out->scenarioTime = (float)now;
    out->phase = phase;
    out->status = 0;
    last = *out;
    return 0;
}

int FetalSimShutdown(void)
{
    return FetalSimInitialize((float)contractedBegin, (float)contractedEnd, (float)minPressure);
}
