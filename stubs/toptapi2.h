/* Stand-in for topTapi2.dll, the native telephony library that TopTapi.cs imports, with the
 * telephony system, exchange and phones behind it. Shared state of the stand-in's parts. */
#ifndef TOPTAPI2_H
#define TOPTAPI2_H

#define MAXLINES 32
#define MAXCALLS 256
#define MAXPARK 16
#define DISP_ROWS 2
#define DISP_COLS 24
#define NLAMPS 32

/* message numbers as TopTapi.cs's CallBackProc reads them */
enum { MSG_CALLSTATE = 1, MSG_CALLERID, MSG_CALLEDID, MSG_CONNECTEDID, MSG_REDIRECTIONID,
       MSG_REDIRECTINGID, MSG_DIGITMONITORING, MSG_CALLREASON, MSG_CALLORIGIN, MSG_RINGING,
       MSG_LINESOPEN, MSG_CHARGEINFO, MSG_DIGITGATHERING, MSG_PHONEBUTTON = 15, MSG_PHONERING,
       MSG_PHONEHOOK, MSG_PHONELAMP, MSG_PHONEDISPLAY, MSG_TAPI, MSG_LINEDEVSTATE, MSG_MESSAGEWAIT,
       MSG_ACD_AGENTSTATE, MSG_CALLDATA, MSG_LINEOPEN = 29, MSG_LINEFORWARD = 31,
       MSG_CONFERENCECHANGED };

/* telephony API values */
#define IDLE 0x1
#define OFFERING 0x2
#define DIALTONE 0x8
#define DIALING 0x10
#define RINGBACK 0x20
#define BUSY 0x40
#define CONNECTED 0x100
#define PROCEEDING 0x200
#define ONHOLD 0x400
#define CONFERENCED 0x800
#define ONHOLDPENDCONF 0x1000
#define ONHOLDPENDTRANSFER 0x2000
#define DISCONNECTED 0x4000
#define LIVE (~(IDLE | DISCONNECTED) & 0xFFFF)

#define ERR(n) ((int)(0x80000000u | (n)))
#define E_BADDEVICEID ERR(0x02)
#define E_INVALADDRESS ERR(0x10)
#define E_INVALADDRESSID ERR(0x11)
#define E_INVALCALLHANDLE ERR(0x18)
#define E_INVALCALLPRIVILEGE ERR(0x1A)
#define E_INVALCALLSTATE ERR(0x1C)
#define E_INVALDIGITMODE ERR(0x27)
#define E_INVALDIGITS ERR(0x28)
#define E_INVALLINEHANDLE ERR(0x2B)
#define E_INVALMEDIAMODE ERR(0x2F)
#define E_INVALPARAM ERR(0x32)
#define E_INVALPARKID ERR(0x33)
#define E_INVALTRANSFERMODE ERR(0x3F)
#define E_NOCONFERENCE ERR(0x41)
#define E_OPERATIONFAILED ERR(0x48)
#define E_OPERATIONUNAVAIL ERR(0x49)
#define E_UNINITIALIZED ERR(0x50)
#define E_INVALAGENTSTATE ERR(0x5A)
#define E_LICENCE 1015

typedef struct {
    int used, handle, id, line, state, peer, privilege, origin, reason, related;
    int conf;               /* handle of the conference call this call belongs to */
    int monitor, gather, gathered_len;
    long connected_at;
    char ext[64];           /* outside party's number when peer is 0 */
    char caller[64], callername[64], called[64], calledname[64], connected[64], connectedname[64];
    char redirecting[64], redirection[64], calldata[256], gather_term[32], gathered[260];
} Call;

typedef struct {
    char name[64], address[64];
    int open, handle, cur, msgwait;
    char fwd_dest[64];
    int fwd_mode;
    char display[DISP_ROWS * DISP_COLS + 1];
    int lamps[NLAMPS], volume[3], hook[3], ringmode, ringvolume;
    int acd_type, agent_state, agent_next;
} Line;

extern Line lines[MAXLINES];
extern int nlines;
extern Call calls[MAXCALLS];

/* base.c */
void lock(void);
void unlock(void);
void trace(const char *fn, const char *fmt, ...);
int fin(const char *fn, int dev, int rc);
int strret(const char *s);
void post(int dev, int msg, int v1, int v2, int v3, int v4, int v5, const char *s1, const char *s2);
int check_line(int dev, int must_be_open);
int line_of_address(const char *number);
const char *mask_names(int type, unsigned value);

/* calls.c */
void calls_reset(void);
void drop_call(Call *c);

/* Every exported routine starts with ENTER and leaves through RET: one lock, one trace line, and
 * a failure reported as MSG_TAPI. */
#define ENTER(name, dev, fmt, ...) const char *fn_ = name; int dev_ = dev; lock(); \
    trace(fn_, fmt, __VA_ARGS__)
#define RET(rc) return fin(fn_, dev_, (rc))
#define CHECK(x) do { int e_ = (x); if (e_) RET(e_); } while (0)

#endif
