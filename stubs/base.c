/* Stand-in for topTapi2.dll (and kernel32's lstrlenA/lstrcpyA): library start and licence, lines,
 * capabilities and their texts, open and close, debug trace. The real library drives the Windows
 * telephony system and an exchange that these machines lack; see the README's section
 * "Stand-ins (stubs/)". */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include "toptapi2.h"

typedef void (*callback_t)(int, int, int, int, int, int, int, int, int, int, int);

Line lines[MAXLINES];
int nlines;
static callback_t callback;
static int inited, app_handle = 0x100, debug_mode;
static char debug_file[512];
/* One lock around each routine, taken again by a routine that an event handler calls; it is let
 * go while a handler runs, so that an exception thrown there cannot leave it held. */
static pthread_mutex_t mutex = PTHREAD_MUTEX_INITIALIZER;
static pthread_t owner;
static int depth;

void lock(void)
{
    if (depth && pthread_equal(owner, pthread_self())) {
        depth++;
        return;
    }
    pthread_mutex_lock(&mutex);
    owner = pthread_self();
    depth = 1;
}

void unlock(void)
{
    if (depth && pthread_equal(owner, pthread_self()) && --depth == 0)
        pthread_mutex_unlock(&mutex);
}

/* TopTapi reads native text addresses as int, so every text handed out lies in an arena below
 * 2^31, used as a ring: a text stays valid until about a megabyte of later texts has passed. */
#define ARENA_SIZE (1 << 20)
static char *arena;
static size_t arena_pos;

int strret(const char *s)
{
    size_t n;
    if (!s)
        return 0;
    if (!arena) {
        for (uintptr_t at = 0x10000000; !arena && at < 0x70000000; at += 0x01000000) {
            void *p = mmap((void *)at, ARENA_SIZE, PROT_READ | PROT_WRITE,
                           MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
            if (p != MAP_FAILED)
                arena = p;
        }
        if (!arena)
            abort();
    }
    n = strlen(s) + 1;
    if (n > ARENA_SIZE / 4)
        n = ARENA_SIZE / 4;
    if (arena_pos + n > ARENA_SIZE)
        arena_pos = 0;
    memcpy(arena + arena_pos, s, n);
    arena[arena_pos + n - 1] = 0;
    arena_pos += n;
    return (int)(intptr_t)(arena + arena_pos - n);
}

/* kernel32's text functions as TopTapi's getStrFromPtr calls them: an int address in, a pinned
 * buffer out. */
int lstrlenA(unsigned int p)
{
    return p ? (int)strlen((const char *)(uintptr_t)p) : 0;
}

int lstrcpyA(char *dst, unsigned int src)
{
    strcpy(dst, (const char *)(uintptr_t)src);
    return (int)(intptr_t)dst;
}

void trace(const char *fn, const char *fmt, ...)
{
    FILE *f;
    va_list ap;
    if (!debug_mode || !debug_file[0] || !(f = fopen(debug_file, "a")))
        return;
    fprintf(f, "%s(", fn);
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fprintf(f, ")\n");
    fclose(f);
}

void post(int dev, int msg, int v1, int v2, int v3, int v4, int v5, const char *s1, const char *s2)
{
    int held = depth, p1 = strret(s1), p2 = strret(s2);
    callback_t cb = callback;
    if (!cb)
        return;
    depth = 0;
    pthread_mutex_unlock(&mutex);
    cb(dev, msg, v1, v2, v3, v4, v5, 0, p1, p2, 0);
    pthread_mutex_lock(&mutex);
    owner = pthread_self();
    depth = held;
}

static const char *error_text(int rc)
{
    static const struct { int code; const char *text; } names[] = {
        {E_BADDEVICEID, "LINEERR_BADDEVICEID"},
        {E_INVALADDRESS, "LINEERR_INVALADDRESS"}, {E_INVALADDRESSID, "LINEERR_INVALADDRESSID"},
        {E_INVALCALLHANDLE, "LINEERR_INVALCALLHANDLE"},
        {E_INVALCALLPRIVILEGE, "LINEERR_INVALCALLPRIVILEGE"},
        {E_INVALCALLSTATE, "LINEERR_INVALCALLSTATE"}, {E_INVALDIGITMODE, "LINEERR_INVALDIGITMODE"},
        {E_INVALDIGITS, "LINEERR_INVALDIGITS"}, {E_INVALLINEHANDLE, "LINEERR_INVALLINEHANDLE"},
        {E_INVALMEDIAMODE, "LINEERR_INVALMEDIAMODE"}, {E_INVALPARAM, "LINEERR_INVALPARAM"},
        {E_INVALPARKID, "LINEERR_INVALPARKID"}, {E_INVALTRANSFERMODE, "LINEERR_INVALTRANSFERMODE"},
        {E_NOCONFERENCE, "LINEERR_NOCONFERENCE"}, {E_OPERATIONFAILED, "LINEERR_OPERATIONFAILED"},
        {E_OPERATIONUNAVAIL, "LINEERR_OPERATIONUNAVAIL"},
        {E_UNINITIALIZED, "LINEERR_UNINITIALIZED"}, {E_INVALAGENTSTATE, "LINEERR_INVALAGENTSTATE"}};
    for (size_t i = 0; i < sizeof names / sizeof names[0]; i++)
        if (names[i].code == rc)
            return names[i].text;
    return "error";
}

/* Leaves an exported routine: a LINEERR_* result is reported as MSG_TAPI with the routine's name;
 * masks with the top bit set are results, not errors. */
int fin(const char *fn, int dev, int rc)
{
    if ((unsigned)rc > 0x80000000u && (unsigned)rc < 0x80000100u)
        post(dev, MSG_TAPI, 0, rc, 0, 0, 0, fn, error_text(rc));
    trace(fn, "returns %d", rc);
    unlock();
    return rc;
}

int check_line(int dev, int must_be_open)
{
    if (!inited)
        return E_UNINITIALIZED;
    if (dev < 0 || dev >= nlines)
        return E_BADDEVICEID;
    if (must_be_open && !lines[dev].open)
        return E_INVALLINEHANDLE;
    return 0;
}

int line_of_address(const char *number)
{
    for (int i = 0; number && i < nlines; i++)
        if (!strcmp(lines[i].address, number))
            return i;
    return -1;
}

/* Lines come from TOPTAPI_LINES, "name=address" pairs separated by ';' or ','. */
static void load_lines(void)
{
    const char *spec = getenv("TOPTAPI_LINES");
    char buf[4096], *save = NULL, *tok;
    if (!spec || !*spec)
        spec = "Phone 201=201;Phone 202=202;Phone 203=203";
    snprintf(buf, sizeof buf, "%s", spec);
    memset(lines, 0, sizeof lines);
    nlines = 0;
    for (tok = strtok_r(buf, ";,", &save); tok && nlines < MAXLINES; tok = strtok_r(NULL, ";,", &save)) {
        char *eq = strchr(tok, '=');
        Line *l = &lines[nlines];
        if (!eq || eq == tok || !eq[1])
            continue;
        *eq = 0;
        snprintf(l->name, sizeof l->name, "%s", tok);
        snprintf(l->address, sizeof l->address, "%s", eq + 1);
        memset(l->display, ' ', DISP_ROWS * DISP_COLS);
        for (int k = 0; k < NLAMPS; k++)
            l->lamps[k] = 2; /* PHONELAMPMODE_OFF */
        for (int k = 0; k < 3; k++)
            l->hook[k] = 1; /* PHONEHOOKSWITCHMODE_ONHOOK */
        l->ringmode = 1;
        nlines++;
    }
}

static int lines_open(void)
{
    int n = 0;
    for (int i = 0; i < nlines; i++)
        n += lines[i].open;
    return n;
}

int TapiLineInitEx(const char *sn, const char *key, callback_t cb, int *count, int init_param, int param)
{
    ENTER("TapiLineInitEx", 0, "%s,%s,%d,%d", sn ? sn : "", key ? key : "", init_param, param);
    if ((sn && *sn) || (key && *key))
        RET(E_LICENCE);
    load_lines();
    calls_reset();
    callback = cb;
    inited = 1;
    app_handle++;
    if (count)
        *count = nlines;
    post(0, MSG_LINESOPEN, 0, 0, 0, 0, 0, NULL, NULL);
    RET(0);
}

static void close_line(int dev)
{
    for (int i = 0; i < MAXCALLS; i++)
        if (calls[i].used && calls[i].line == dev) {
            drop_call(&calls[i]);
            calls[i].used = 0;
        }
    lines[dev].open = 0;
    lines[dev].cur = 0;
    post(dev, MSG_LINEDEVSTATE, 0, 0x400, 0, 0, 0, NULL, NULL);
    post(dev, MSG_LINESOPEN, 0, lines_open(), 0, 0, 0, NULL, NULL);
}

int TapiLineShutDown(void)
{
    ENTER("TapiLineShutDown", 0, "%s", "");
    if (!inited)
        RET(E_UNINITIALIZED);
    for (int i = 0; i < nlines; i++)
        if (lines[i].open)
            close_line(i);
    callback = NULL;
    inited = 0;
    RET(0);
}

static int open_line(int dev, int media, int priv)
{
    int was_open, err = check_line(dev, 0);
    if (err)
        return err;
    if (!media || (media & ~4))
        return E_INVALMEDIAMODE;
    if (!priv || (priv & ~7))
        return E_INVALCALLPRIVILEGE;
    was_open = lines[dev].open;
    lines[dev].open = 1;
    lines[dev].handle = 0x10000 * app_handle + dev + 1;
    post(dev, MSG_LINEOPEN, 0, lines[dev].handle, 0x00020002, app_handle, 0, NULL, NULL);
    post(dev, MSG_LINEDEVSTATE, 0, 0x200, 0, 0, 0, NULL, NULL);
    if (!was_open)
        post(dev, MSG_LINESOPEN, 0, lines_open(), 0, 0, 0, NULL, NULL);
    return 0;
}

int TapiLineOpen(int dev, int media, int priv, int flags)
{
    ENTER("TapiLineOpen", dev, "%d,%d,%d,%d", dev, media, priv, flags);
    RET(open_line(dev, media, priv));
}

void TapiLineOpenAll(int media, int priv, int flags)
{
    ENTER("TapiLineOpenAll", 0, "%d,%d,%d", media, priv, flags);
    for (int i = 0; inited && i < nlines; i++)
        if (!lines[i].open)
            open_line(i, media, priv);
    fin(fn_, dev_, inited ? 0 : E_UNINITIALIZED);
}

int TapiLineClose(int dev)
{
    ENTER("TapiLineClose", dev, "%d", dev);
    CHECK(check_line(dev, 1));
    close_line(dev);
    RET(0);
}

int isLineOpen(int dev)
{
    ENTER("isLineOpen", dev, "%d", dev);
    RET(check_line(dev, 1) == 0);
}

/* the provider's dialogs belong to the host's desktop: the device is checked and nothing shown */
int TapiLineConfigDialog(int dev)
{
    ENTER("TapiLineConfigDialog", dev, "%d", dev);
    RET(check_line(dev, 0));
}

int TapiLineTranslateDialog(int dev)
{
    ENTER("TapiLineTranslateDialog", dev, "%d", dev);
    RET(check_line(dev, 0));
}

int setDebugMode(int mode, const char *file)
{
    lock();
    debug_mode = mode;
    snprintf(debug_file, sizeof debug_file, "%s", file ? file : "");
    trace("setDebugMode", "%d,%s", mode, debug_file);
    unlock();
    return 0;
}

int getVersion(void)
{
    return strret("topTapi2 exchange stand-in 1.0");
}

/* text getters: 0 (no text) when the device or address is wrong */
#define TEXT_RESULT(err, text) do { int e_ = (err); if (e_) { fin(fn_, dev_, e_); return 0; } \
    fin(fn_, dev_, 0); return strret(text); } while (0)

int getDeviceName(int dev)
{
    ENTER("getDeviceName", dev, "%d", dev);
    TEXT_RESULT(check_line(dev, 0), lines[dev].name);
}

int getDeviceIdFromName(const char *name)
{
    ENTER("getDeviceIdFromName", -1, "%s", name ? name : "");
    CHECK(check_line(0, 0));
    for (int i = 0; name && i < nlines; i++)
        if (!strcmp(lines[i].name, name))
            RET(i);
    RET(E_BADDEVICEID);
}

int getAddress(int dev, int address_id)
{
    ENTER("getAddress", dev, "%d,%d", dev, address_id);
    TEXT_RESULT(check_line(dev, 0) ? check_line(dev, 0) : address_id ? E_INVALADDRESSID : 0,
                lines[dev].address);
}

int getProviderInfo(int dev)
{
    ENTER("getProviderInfo", dev, "%d", dev);
    TEXT_RESULT(check_line(dev, 0), "topTapi2 exchange stand-in");
}

int getSwitchInfo(int dev)
{
    char text[128];
    ENTER("getSwitchInfo", dev, "%d", dev);
    snprintf(text, sizeof text, "stand-in exchange, %d lines, %d open", nlines, lines_open());
    TEXT_RESULT(check_line(dev, 0), text);
}

#define MASK_RESULT(value) do { CHECK(check_line(dev, 0)); RET(value); } while (0)
#define MASK_GETTER(name, value) int name(int dev) { ENTER(#name, dev, "%d", dev); MASK_RESULT(value); }

MASK_GETTER(getPermanentLineId, 0x1000 + dev)
MASK_GETTER(getTapiVersion, 0x00020002)
MASK_GETTER(getNumAddresses, 1)
MASK_GETTER(getCallStates, IDLE | OFFERING | DIALTONE | DIALING | RINGBACK | BUSY | CONNECTED |
            PROCEEDING | ONHOLD | CONFERENCED | ONHOLDPENDCONF | ONHOLDPENDTRANSFER | DISCONNECTED)
/* ADDTOCONF ANSWER BLINDTRANSFER COMPLETETRANSF DIAL DROP GATHERDIGITS GENERATEDIGITS HOLD
 * MONITORDIGITS PARK PREPAREADDCONF REDIRECT REMOVEFROMCONF SETUPCONF SETUPTRANSFER SWAPHOLD
 * UNHOLD SETCALLDATA */
MASK_GETTER(getCallFeatures, (int)0x8F079BEEu)
MASK_GETTER(getCallFeatures2, 0x1C0)       /* TRANSFERNORM TRANSFERCONF PARKDIRECT */
MASK_GETTER(getCallInfoStates, 0x410F83C0) /* CALLID RELATEDCALLID ORIGIN REASON the five ids
                                              CHARGINGINFO CALLDATA */
MASK_GETTER(getDisconnectModes, 0x39)      /* NORMAL PICKUP FORWARDED BUSY */
MASK_GETTER(getMediaModes, 4)              /* INTERACTIVEVOICE */
MASK_GETTER(getAddressModes, 1)            /* ADDRESSID */
MASK_GETTER(getBearerModes, 1)             /* VOICE */
MASK_GETTER(getBusyModes, 1)               /* STATION */
MASK_GETTER(getParkModes, 1)               /* DIRECTED */
MASK_GETTER(getDialToneModes, 1)           /* NORMAL */
MASK_GETTER(getCallCompletionModes, 0)

int getAdvancedFeatures(int dev, int address_id, int features, int call)
{
    ENTER("getAdvancedFeatures", dev, "%d,%d,%d,%d", dev, address_id, features, call);
    CHECK(check_line(dev, 0));
    if ((features == 2 || features == 5) && address_id)
        RET(E_INVALADDRESSID);
    switch (features) {
    case 2: RET(0x25200);  /* SETUPCONFNULL TRANSFERHELD CONFERENCEHELD FWDSTATUSVALID */
    case 3: RET(255);      /* largest call data */
    case 5: RET(0x6A7);    /* FORWARD MAKECALL PICKUP SETUPCONF UNPARK PICKUPGROUP PICKUPDIRECT */
    case 6: RET(0xE);      /* DEVSPECIFICFEAT FORWARD MAKECALL */
    case 12: RET(0xFFFF);  /* the UNCOND, BUSY, NOANSW and BUSYNA forward modes */
    }
    RET(E_INVALPARAM);
}

/* Names of the bits of each type code TopTapi.cs passes; "-" marks a bit with no name. */
static const struct { int type; const char *prefix, *names; } tables[] = {
    {1, "LINECALLSTATE_", "IDLE OFFERING ACCEPTED DIALTONE DIALING RINGBACK BUSY SPECIALINFO "
     "CONNECTED PROCEEDING ONHOLD CONFERENCED ONHOLDPENDCONF ONHOLDPENDTRANSFER DISCONNECTED UNKNOWN"},
    {2, "LINEBUSYMODE_", "STATION TRUNK UNKNOWN UNAVAIL"},
    {3, "LINEADDRESSMODE_", "ADDRESSID DIALABLEADDR"},
    {4, "LINEBEARERMODE_", "VOICE SPEECH MULTIUSE DATA ALTSPEECHDATA NONCALLSIGNALING PASSTHROUGH "
     "RESTRICTEDDATA"},
    {5, "LINECALLFEATURE_", "ACCEPT ADDTOCONF ANSWER BLINDTRANSFER COMPLETECALL COMPLETETRANSF "
     "DIAL DROP GATHERDIGITS GENERATEDIGITS GENERATETONE HOLD MONITORDIGITS MONITORMEDIA "
     "MONITORTONES PARK PREPAREADDCONF REDIRECT REMOVEFROMCONF SECURECALL SENDUSERUSER "
     "SETCALLPARAMS SETMEDIACONTROL SETTERMINAL SETUPCONF SETUPTRANSFER SWAPHOLD UNHOLD "
     "RELEASEUSERUSERINFO SETTREATMENT SETQOS SETCALLDATA"},
    {6, "LINECALLFEATURE2_", "NOHOLDCONFERENCE ONESTEPTRANSFER COMPLCAMPON COMPLCALLBACK "
     "COMPLINTRUDE COMPLMESSAGE TRANSFERNORM TRANSFERCONF PARKDIRECT PARKNONDIRECT"},
    {10, "LINEDISCONNECTMODE_", "NORMAL UNKNOWN REJECT PICKUP FORWARDED BUSY NOANSWER BADADDRESS "
     "UNREACHABLE CONGESTION INCOMPATIBLE UNAVAIL NODIALTONE NUMBERCHANGED OUTOFORDER TEMPFAILURE "
     "QOSUNAVAIL BLOCKED DONOTDISTURB CANCELLED"},
    {11, "LINEADDRFEATURE_", "FORWARD MAKECALL PICKUP SETMEDIACONTROL SETTERMINAL SETUPCONF "
     "UNCOMPLETECALL UNPARK PICKUPHELD PICKUPGROUP PICKUPDIRECT PICKUPWAITING FORWARDFWD "
     "FORWARDDND"},
    {12, "LINECALLINFOSTATE_", "OTHER DEVSPECIFIC BEARERMODE RATE MEDIAMODE APPSPECIFIC CALLID "
     "RELATEDCALLID ORIGIN REASON COMPLETIONID NUMOWNERINCR NUMOWNERDECR NUMMONITORS TRUNK "
     "CALLERID CALLEDID CONNECTEDID REDIRECTIONID REDIRECTINGID DISPLAY USERUSERINFO HIGHLEVELCOMP "
     "LOWLEVELCOMP CHARGINGINFO TERMINAL DIALPARAMS MONITORMODES TREATMENT QOS CALLDATA"},
    {13, "LINEDIALTONEMODE_", "NORMAL SPECIAL INTERNAL EXTERNAL UNKNOWN UNAVAIL"},
    {14, "LINEFEATURE_", "DEVSPECIFIC DEVSPECIFICFEAT FORWARD MAKECALL SETMEDIACONTROL SETTERMINAL "
     "SETDEVSTATUS FORWARDFWD FORWARDDND"},
    {15, "LINEMEDIAMODE_", "- UNKNOWN INTERACTIVEVOICE AUTOMATEDVOICE DATAMODEM G3FAX TDD G4FAX "
     "DIGITALDATA TELETEX VIDEOTEX TELEX MIXED ADSI VOICEVIEW VIDEO"},
    {17, "LINEPARKMODE_", "DIRECTED NONDIRECTED"},
    {18, "LINEAGENTFEATURE_", "SETAGENTGROUP SETAGENTSTATE SETAGENTACTIVITY AGENTSPECIFIC "
     "GETAGENTACTIVITYLIST GETAGENTGROUP"},
    {19, "LINEAGENTSTATE_", "LOGGEDOFF NOTREADY READY BUSYACD BUSYINCOMING BUSYOUTBOUND BUSYOTHER "
     "WORKINGAFTERCALL UNKNOWN UNAVAIL"},
    {20, "LINECALLCOMPLMODE_", "CAMPON CALLBACK INTRUDE MESSAGE"},
    {23, "LINEAGENTSTATUS_", "GROUP STATE NEXTSTATE ACTIVITY ACTIVITYLIST GROUPLIST CAPSCHANGE "
     "VALIDSTATES VALIDNEXTSTATES"},
    {25, "LINEADDRCAPFLAGS_", "FWDNUMRINGS PICKUPGROUPID SECURE BLOCKIDDEFAULT BLOCKIDOVERRIDE "
     "DIALED ORIGOFFHOOK DESTOFFHOOK FWDCONSULT SETUPCONFNULL AUTORECONNECT COMPLETIONID "
     "TRANSFERHELD TRANSFERMAKE CONFERENCEHELD CONFERENCEMAKE PARTIALDIAL FWDSTATUSVALID "
     "FWDINTEXTADDR FWDBUSYNAADDR ACCEPTTOALERT CONFDROP PICKUPCALLWAIT PREDICTIVEDIALER QUEUE "
     "ROUTEPOINT HOLDMAKESNEW NOINTERNALCALLS NOEXTERNALCALLS SETCALLINGID ACDGROUP "
     "NOPSTNADDRESSTRANSLATION"},
    {29, "PHONEFEATURE_", "GETBUTTONINFO GETDATA GETDISPLAY GETGAINHANDSET GETGAINSPEAKER "
     "GETGAINHEADSET GETHOOKSWITCHHANDSET GETHOOKSWITCHSPEAKER GETHOOKSWITCHHEADSET GETLAMP GETRING "
     "GETVOLUMEHANDSET GETVOLUMESPEAKER GETVOLUMEHEADSET SETBUTTONINFO SETDATA SETDISPLAY "
     "SETGAINHANDSET SETGAINSPEAKER SETGAINHEADSET SETHOOKSWITCHHANDSET SETHOOKSWITCHSPEAKER "
     "SETHOOKSWITCHHEADSET SETLAMP SETRING SETVOLUMEHANDSET SETVOLUMESPEAKER SETVOLUMEHEADSET"},
    {30, "PHONESTATE_", "OTHER CONNECTED DISCONNECTED OWNER MONITORS DISPLAY LAMP RINGMODE "
     "RINGVOLUME HANDSETHOOKSWITCH HANDSETVOLUME HANDSETGAIN SPEAKERHOOKSWITCH SPEAKERVOLUME "
     "SPEAKERGAIN HEADSETHOOKSWITCH HEADSETVOLUME HEADSETGAIN SUSPEND RESUME DEVSPECIFIC REINIT "
     "CAPSCHANGE REMOVED"},
    {31, "LINEFORWARDMODE_", "UNCOND UNCONDINTERNAL UNCONDEXTERNAL UNCONDSPECIFIC BUSY "
     "BUSYINTERNAL BUSYEXTERNAL BUSYSPECIFIC NOANSW NOANSWINTERNAL NOANSWEXTERNAL NOANSWSPECIFIC "
     "BUSYNA BUSYNAINTERNAL BUSYNAEXTERNAL BUSYNASPECIFIC UNKNOWN UNAVAIL"},
    /* used by getCallRelevantInfos only */
    {-1, "LINECALLORIGIN_", "OUTBOUND INTERNAL EXTERNAL - UNKNOWN UNAVAIL CONFERENCE INBOUND"},
    {-2, "LINECALLREASON_", "DIRECT FWDBUSY FWDNOANSWER FWDUNCOND PICKUP UNPARK REDIRECT "
     "CALLCOMPLETION TRANSFER REMINDER UNKNOWN UNAVAIL INTRUDE PARKED CAMPEDON ROUTEREQUEST"},
    {-3, "LINECALLPRIVILEGE_", "NONE MONITOR OWNER"},
};

/* "PREFIX_A, PREFIX_B" for the set bits of value; a bit with no name is given in hex */
const char *mask_names(int type, unsigned value)
{
    static char out[4096];
    const char *names = NULL, *prefix = "";
    size_t len = 0;
    out[0] = 0;
    for (size_t i = 0; i < sizeof tables / sizeof tables[0]; i++)
        if (tables[i].type == type) {
            names = tables[i].names;
            prefix = tables[i].prefix;
        }
    if (!names)
        return out;
    for (int bit = 0; bit < 32; bit++) {
        const char *p = names;
        int n = 0;
        if (!(value & (1u << bit)))
            continue;
        for (int k = 0; k < bit && p; k++)
            p = (p = strchr(p, ' ')) ? p + 1 : NULL;
        if (p)
            n = (int)strcspn(p, " ");
        if (p && !(n == 1 && *p == '-'))
            len += snprintf(out + len, sizeof out - len, "%s%s%.*s", len ? ", " : "", prefix, n, p);
        else
            len += snprintf(out + len, sizeof out - len, "%s0x%08X", len ? ", " : "", 1u << bit);
        if (len >= sizeof out)
            break;
    }
    return out;
}

int getStrFromValue(int type, int value)
{
    return strret(mask_names(type, (unsigned)value));
}
