/* Stand-in for topTapi2.dll: the exchange's calls. Dial, answer, drop, hold, park, pickup,
 * redirect, transfer, conference, digits, forwarding, message waiting and call information. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "toptapi2.h"

#define ORIGIN_OUTBOUND 1
#define ORIGIN_INTERNAL 2
#define ORIGIN_EXTERNAL 4
#define ORIGIN_CONFERENCE 0x40
#define REASON_DIRECT 1
#define REASON_FWDBUSY 2
#define REASON_FWDNOANSWER 4
#define REASON_FWDUNCOND 8
#define REASON_PICKUP 0x10
#define REASON_UNPARK 0x20
#define REASON_REDIRECT 0x40
#define REASON_TRANSFER 0x100

Call calls[MAXCALLS];
static int next_handle = 0x100, next_id = 1000;
static struct { char position[32], number[64]; int call; } parks[MAXPARK];

void calls_reset(void)
{
    memset(calls, 0, sizeof calls);
    memset(parks, 0, sizeof parks);
}

static Call *by_handle(int h)
{
    for (int i = 0; h && i < MAXCALLS; i++)
        if (calls[i].used && calls[i].handle == h)
            return &calls[i];
    return NULL;
}

static Call *new_call(int line)
{
    Call *c = NULL;
    for (int i = 0; !c && i < MAXCALLS; i++)
        if (!calls[i].used)
            c = &calls[i];
    for (int i = 0; !c && i < MAXCALLS; i++) /* full: the oldest idle call is freed */
        if (calls[i].state == IDLE)
            c = &calls[i];
    if (!c)
        return NULL;
    memset(c, 0, sizeof *c);
    c->used = 1;
    c->handle = next_handle++;
    c->id = next_id++;
    c->line = line;
    c->privilege = 4;
    lines[line].cur = c->handle;
    return c;
}

static void set_state(Call *c, int state)
{
    c->state = state;
    post(c->line, MSG_CALLSTATE, c->handle, state, 0, 0, c->id, NULL, NULL);
}

static void post_id(Call *c, int msg, const char *number, const char *name)
{
    post(c->line, msg, c->handle, 0, 0, 0, c->id, number, name);
}

static void post_value(Call *c, int msg, int value)
{
    post(c->line, msg, c->handle, value, 0, 0, c->id, NULL, NULL);
}

static int line_busy(int line)
{
    for (int i = 0; i < MAXCALLS; i++)
        if (calls[i].used && calls[i].line == line && (calls[i].state & LIVE))
            return 1;
    return 0;
}

/* Handle 0 is the line's current call, or else its newest call, in one of the states asked for. */
static Call *resolve(int dev, int h, int states, int *err)
{
    Call *c = by_handle(h ? h : lines[dev].cur), *any = NULL;
    if (h && (!c || c->line != dev)) {
        *err = E_INVALCALLHANDLE;
        return NULL;
    }
    if (!h && (!c || c->line != dev || !(c->state & states))) {
        c = NULL;
        for (int i = 0; i < MAXCALLS; i++)
            if (calls[i].used && calls[i].line == dev) {
                any = &calls[i];
                if ((calls[i].state & states) && (!c || calls[i].handle > c->handle))
                    c = &calls[i];
            }
        if (!c) {
            *err = any ? E_INVALCALLSTATE : E_INVALCALLHANDLE;
            return NULL;
        }
    }
    if (!(c->state & states)) {
        *err = E_INVALCALLSTATE;
        return NULL;
    }
    return c;
}

#define FIND(var, dev, h, states) Call *var; do { int e_ = 0; var = resolve(dev, h, states, &e_); \
    if (!var) RET(e_); } while (0)

static const char *party_number(Call *c)
{
    Call *p = by_handle(c->peer);
    return p ? lines[p->line].address : c->ext;
}

static const char *party_name(Call *c)
{
    Call *p = by_handle(c->peer);
    return p ? lines[p->line].name : "";
}

/* c is connected to its party (peer call or outside number): CONNECTED and CONNECTEDID */
static void connect_one(Call *c)
{
    snprintf(c->connected, sizeof c->connected, "%s", party_number(c));
    snprintf(c->connectedname, sizeof c->connectedname, "%s", party_name(c));
    if (!c->peer)
        c->connected_at = time(NULL);
    set_state(c, CONNECTED);
    post_id(c, MSG_CONNECTEDID, c->connected, c->connectedname);
}

static void link_calls(Call *a, Call *b)
{
    a->peer = b->handle;
    b->peer = a->handle;
    a->ext[0] = b->ext[0] = 0;
}

static void conference_changed(Call *conf)
{
    int n = 0;
    for (int i = 0; i < MAXCALLS; i++)
        n += calls[i].used && calls[i].conf == conf->handle;
    post(conf->line, MSG_CONFERENCECHANGED, conf->handle, 0, n, 0, 0, NULL, NULL);
}

/* this end of a call is over; its party is left alone */
static void end_one(Call *c)
{
    Call *conf = by_handle(c->conf);
    if (!(c->state & LIVE) && c->state != DISCONNECTED)
        return;
    if (!c->peer && c->ext[0] && c->connected_at) {
        char charge[128];
        long seconds = (long)(time(NULL) - c->connected_at);
        snprintf(charge, sizeof charge, "%ld unit(s) for %ld s to %s", 1 + seconds / 60, seconds, c->ext);
        post(c->line, MSG_CHARGEINFO, 0, 0, 0, 0, 0, charge, NULL);
    }
    c->peer = c->conf = 0;
    c->ext[0] = 0;
    c->gather = 0;
    if (c->state != DISCONNECTED)
        set_state(c, DISCONNECTED);
    set_state(c, IDLE);
    for (int i = 0; i < MAXPARK; i++)
        if (parks[i].call == c->handle)
            parks[i].position[0] = 0;
    if (conf)
        conference_changed(conf);
}

/* Drop: a conference's members go with it, and the party at the far end hangs up too. */
void drop_call(Call *c)
{
    Call *p = by_handle(c->peer);
    for (int i = 0; c->origin == ORIGIN_CONFERENCE && i < MAXCALLS; i++)
        if (calls[i].used && calls[i].conf == c->handle)
            drop_call(&calls[i]);
    end_one(c);
    if (p)
        end_one(p);
}

/* Brings a party, a call on a line or the outside number ext, to number: another line's address
 * rings that line if it is open and free, after the line's forwarding; any other number is an
 * outside party that answers at once. */
static void route(Call *from, const char *ext, const char *number, int reason, const char *redirecting,
                  int hops)
{
    int t = line_of_address(number), busy, m, variant;
    Line *l;
    Call *c;
    if (t < 0) {
        if (from) {
            snprintf(from->ext, sizeof from->ext, "%s", number);
            from->peer = 0;
            connect_one(from);
        }
        return;
    }
    l = &lines[t];
    busy = line_busy(t) || (from && from->line == t);
    m = l->fwd_mode;
    /* each forward mode has a plain, an internal, an external and a specific form */
    variant = from ? 0x3 : 0x5;
    variant |= 0x8 | variant << 4 | variant << 8 | variant << 12 | 0x80 | 0x800 | 0x8000;
    m &= variant;
    if (hops < 5 && ((m & 0xF) || (busy && (m & 0xF0F0)) || (!l->open && (m & 0xFF00)))) {
        if (l->fwd_dest[0])
            route(from, ext, l->fwd_dest, (m & 0xF) ? REASON_FWDUNCOND : busy ? REASON_FWDBUSY : REASON_FWDNOANSWER,
                  l->address, hops + 1);
        else if (from) /* do not disturb: a forward with no destination */
            set_state(from, BUSY);
        return;
    }
    if (!l->open || busy || !(c = new_call(t))) {
        if (from)
            set_state(from, BUSY);
        return;
    }
    c->origin = from ? ORIGIN_INTERNAL : ORIGIN_EXTERNAL;
    c->reason = reason;
    if (from)
        link_calls(c, from);
    else
        snprintf(c->ext, sizeof c->ext, "%s", ext);
    snprintf(c->caller, sizeof c->caller, "%s", party_number(c));
    snprintf(c->callername, sizeof c->callername, "%s", party_name(c));
    snprintf(c->called, sizeof c->called, "%s", l->address);
    snprintf(c->calledname, sizeof c->calledname, "%s", l->name);
    if (redirecting) {
        snprintf(c->redirecting, sizeof c->redirecting, "%s", redirecting);
        snprintf(c->redirection, sizeof c->redirection, "%s", number);
    }
    set_state(c, OFFERING);
    post_id(c, MSG_CALLERID, c->caller, c->callername);
    post_id(c, MSG_CALLEDID, c->called, c->calledname);
    if (redirecting) {
        post_id(c, MSG_REDIRECTINGID, c->redirecting, "");
        post_id(c, MSG_REDIRECTIONID, c->redirection, "");
    }
    post_value(c, MSG_CALLORIGIN, c->origin);
    post_value(c, MSG_CALLREASON, c->reason);
    post(t, MSG_RINGING, 0, l->ringmode, 1, 0, 0, NULL, NULL);
    if (from)
        set_state(from, RINGBACK);
}

static void dial(Call *c, const char *number)
{
    snprintf(c->called, sizeof c->called, "%s", number);
    c->origin = ORIGIN_OUTBOUND;
    c->reason = REASON_DIRECT;
    set_state(c, DIALING);
    set_state(c, PROCEEDING);
    route(c, NULL, number, REASON_DIRECT, NULL, 0);
}

static int dial_on_line(int dev, const char *number, int address_id, int h)
{
    Call *c = by_handle(h ? h : lines[dev].cur);
    int err = check_line(dev, 1);
    if (err)
        return err;
    if (address_id)
        return E_INVALADDRESSID;
    if (!number || !*number)
        return E_INVALADDRESS;
    if (h && (!c || c->line != dev))
        return E_INVALCALLHANDLE;
    if (h && c->state != DIALTONE)
        return E_INVALCALLSTATE;
    if (!c || c->line != dev || c->state != DIALTONE) /* else a new call; a consultation call dials */
        c = new_call(dev);
    if (!c)
        return E_OPERATIONFAILED;
    dial(c, number);
    return 0;
}

int TapiLineDial(int dev, const char *number, int address_id, int h)
{
    ENTER("TapiLineDial", dev, "%d,%s,%d,%d", dev, number ? number : "", address_id, h);
    RET(dial_on_line(dev, number, address_id, h));
}

int HicomDial(int dev, const char *number)
{
    ENTER("HicomDial", dev, "%d,%s", dev, number ? number : "");
    RET(dial_on_line(dev, number, 0, 0));
}

int TapiLineAnswer(int dev, int h)
{
    Call *p;
    ENTER("TapiLineAnswer", dev, "%d,%d", dev, h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, OFFERING);
    p = by_handle(c->peer);
    connect_one(c);
    if (p)
        connect_one(p);
    RET(0);
}

int TapiLineDrop(int dev, int h)
{
    ENTER("TapiLineDrop", dev, "%d,%d", dev, h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, LIVE | DISCONNECTED);
    drop_call(c);
    RET(0);
}

int TapiLineDeallocCall(int dev, int h)
{
    ENTER("TapiLineDeallocCall", dev, "%d,%d", dev, h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, IDLE);
    if (lines[dev].cur == c->handle)
        lines[dev].cur = 0;
    c->used = 0;
    RET(0);
}

int TapiLineHold(int dev, int h)
{
    ENTER("TapiLineHold", dev, "%d,%d", dev, h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, CONNECTED);
    set_state(c, ONHOLD);
    RET(0);
}

int TapiLineUnhold(int dev, int h)
{
    ENTER("TapiLineUnhold", dev, "%d,%d", dev, h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, ONHOLD);
    lines[dev].cur = c->handle;
    set_state(c, CONNECTED);
    RET(0);
}

int TapiLineSwapHold(int dev, int active, int held)
{
    int held_state;
    ENTER("TapiLineSwapHold", dev, "%d,%d,%d", dev, active, held);
    CHECK(check_line(dev, 1));
    FIND(a, dev, active, CONNECTED);
    FIND(b, dev, held, ONHOLD | ONHOLDPENDTRANSFER | ONHOLDPENDCONF);
    held_state = b->state;
    set_state(a, held_state);
    set_state(b, CONNECTED);
    lines[dev].cur = b->handle;
    RET(0);
}

/* The call leaves the line; its party waits at the position until someone unparks it. */
int TapiLinePark(int dev, int h, const char *position)
{
    int slot = -1;
    Call *p;
    ENTER("TapiLinePark", dev, "%d,%d,%s", dev, h, position ? position : "");
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, CONNECTED | ONHOLD);
    if (!position || !*position || strlen(position) >= sizeof parks[0].position)
        RET(E_INVALPARKID);
    for (int i = 0; i < MAXPARK; i++) {
        if (!strcmp(parks[i].position, position))
            RET(E_INVALPARKID);
        if (slot < 0 && !parks[i].position[0])
            slot = i;
    }
    if (slot < 0)
        RET(E_OPERATIONFAILED);
    p = by_handle(c->peer);
    snprintf(parks[slot].position, sizeof parks[slot].position, "%s", position);
    snprintf(parks[slot].number, sizeof parks[slot].number, "%s", party_number(c));
    parks[slot].call = p ? p->handle : 0;
    c->peer = 0;
    c->ext[0] = 0;
    end_one(c);
    if (p) {
        p->peer = 0;
        set_state(p, ONHOLD);
    }
    RET(0);
}

int TapiLineUnPark(int dev, const char *position)
{
    Call *c, *p;
    ENTER("TapiLineUnPark", dev, "%d,%s", dev, position ? position : "");
    CHECK(check_line(dev, 1));
    for (int i = 0; position && i < MAXPARK; i++)
        if (parks[i].position[0] && !strcmp(parks[i].position, position)) {
            if (!(c = new_call(dev)))
                RET(E_OPERATIONFAILED);
            parks[i].position[0] = 0;
            p = by_handle(parks[i].call);
            c->reason = REASON_UNPARK;
            c->origin = p ? ORIGIN_INTERNAL : ORIGIN_EXTERNAL;
            if (p)
                link_calls(c, p);
            else
                snprintf(c->ext, sizeof c->ext, "%s", parks[i].number);
            snprintf(c->caller, sizeof c->caller, "%s", parks[i].number);
            post_value(c, MSG_CALLREASON, c->reason);
            connect_one(c);
            if (p)
                connect_one(p);
            RET(0);
        }
    RET(E_INVALPARKID);
}

/* A call offering on another line (the one with address dest, if given) is taken here. */
int TapiLinePickup(int dev, int address_id, const char *dest, const char *group)
{
    Call *o = NULL, *c, *p;
    int from = dest && *dest ? line_of_address(dest) : -1;
    ENTER("TapiLinePickup", dev, "%d,%d,%s,%s", dev, address_id, dest ? dest : "", group ? group : "");
    CHECK(check_line(dev, 1));
    if (address_id)
        RET(E_INVALADDRESSID);
    if (dest && *dest && from < 0)
        RET(E_INVALADDRESS);
    for (int i = 0; !o && i < MAXCALLS; i++)
        if (calls[i].used && calls[i].state == OFFERING && calls[i].line != dev &&
            (from < 0 || calls[i].line == from))
            o = &calls[i];
    if (!o)
        RET(E_OPERATIONFAILED);
    if (!(c = new_call(dev)))
        RET(E_OPERATIONFAILED);
    p = by_handle(o->peer);
    c->origin = o->origin;
    c->reason = REASON_PICKUP;
    snprintf(c->caller, sizeof c->caller, "%s", o->caller);
    snprintf(c->callername, sizeof c->callername, "%s", o->callername);
    snprintf(c->called, sizeof c->called, "%s", o->called);
    if (p)
        link_calls(c, p);
    else
        snprintf(c->ext, sizeof c->ext, "%s", o->ext);
    o->peer = 0;
    o->ext[0] = 0;
    end_one(o);
    post_id(c, MSG_CALLERID, c->caller, c->callername);
    post_value(c, MSG_CALLREASON, c->reason);
    connect_one(c);
    if (p)
        connect_one(p);
    RET(0);
}

/* the party of call c is taken off it, and c ends */
static Call *detach(Call *c, char *ext, size_t size)
{
    Call *p = by_handle(c->peer);
    snprintf(ext, size, "%s", c->ext);
    c->peer = 0;
    c->ext[0] = 0;
    end_one(c);
    if (p)
        p->peer = 0;
    return p;
}

int TapiLineRedirect(int dev, const char *number, int h)
{
    char ext[64];
    Call *p;
    ENTER("TapiLineRedirect", dev, "%d,%s,%d", dev, number ? number : "", h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, OFFERING);
    if (!number || !*number)
        RET(E_INVALADDRESS);
    p = detach(c, ext, sizeof ext);
    route(p, ext, number, REASON_REDIRECT, lines[dev].address, 0);
    RET(0);
}

int TapiLineBlindTransfer(int dev, const char *number, int h)
{
    char ext[64];
    Call *p;
    ENTER("TapiLineBlindTransfer", dev, "%d,%s,%d", dev, number ? number : "", h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, CONNECTED | ONHOLD);
    if (!number || !*number)
        RET(E_INVALADDRESS);
    p = detach(c, ext, sizeof ext);
    if (p || ext[0])
        route(p, ext, number, REASON_TRANSFER, NULL, 0);
    RET(0);
}

/* a consultation call beside the call that is held for it */
static int consult(int dev, int h, const char *number, int held_state, int *made)
{
    int err = 0;
    Call *c = h || held_state == ONHOLDPENDTRANSFER ? resolve(dev, h, CONNECTED, &err) : NULL, *k;
    if (err)
        return err;
    if (!(k = new_call(dev)))
        return E_OPERATIONFAILED;
    if (c) {
        k->related = c->handle;
        set_state(c, held_state);
    }
    *made = k->handle;
    set_state(k, DIALTONE);
    if (number && *number)
        dial(k, number);
    return 0;
}

int TapiLineSetupTransfer(int dev, int h)
{
    int made;
    ENTER("TapiLineSetupTransfer", dev, "%d,%d", dev, h);
    CHECK(check_line(dev, 1));
    RET(consult(dev, h, NULL, ONHOLDPENDTRANSFER, &made));
}

int TapiLineSetupTransferEx(int dev, const char *target, int h)
{
    int made;
    ENTER("TapiLineSetupTransferEx", dev, "%d,%s,%d", dev, target ? target : "", h);
    CHECK(check_line(dev, 1));
    if (!target || !*target)
        RET(E_INVALADDRESS);
    RET(consult(dev, h, target, ONHOLDPENDTRANSFER, &made));
}

static Call *consult_of(Call *held)
{
    for (int i = 0; i < MAXCALLS; i++)
        if (calls[i].used && calls[i].related == held->handle && (calls[i].state & LIVE) &&
            calls[i].origin != ORIGIN_CONFERENCE)
            return &calls[i];
    return NULL;
}

static Call *new_conference(int dev)
{
    Call *conf = new_call(dev);
    if (conf)
        conf->origin = ORIGIN_CONFERENCE;
    return conf;
}

static void join(Call *conf, Call *c)
{
    c->conf = conf->handle;
    set_state(c, CONFERENCED);
}

/* mode 1 joins the parties of the held and the consultation call, mode 2 makes a conference */
int TapiLineCompleteTransfer(int dev, int mode, int h)
{
    Call *held, *k, *conf, *p1, *p2;
    char ext1[64], ext2[64];
    ENTER("TapiLineCompleteTransfer", dev, "%d,%d,%d", dev, mode, h);
    CHECK(check_line(dev, 1));
    if (mode != 1 && mode != 2)
        RET(E_INVALTRANSFERMODE);
    k = by_handle(h);
    if (k && k->state != ONHOLDPENDTRANSFER) {
        FIND(found, dev, k->related, ONHOLDPENDTRANSFER);
        held = found;
    } else {
        FIND(found, dev, h, ONHOLDPENDTRANSFER);
        held = found;
    }
    if (!(k = consult_of(held)))
        RET(E_INVALCALLHANDLE);
    if (!(k->state & (CONNECTED | RINGBACK)))
        RET(E_INVALCALLSTATE);
    if (mode == 2) {
        if (!(conf = new_conference(dev)))
            RET(E_OPERATIONFAILED);
        join(conf, held);
        join(conf, k);
        set_state(conf, CONNECTED);
        conference_changed(conf);
        RET(0);
    }
    p1 = detach(held, ext1, sizeof ext1);
    p2 = detach(k, ext2, sizeof ext2);
    if (p1 && p2) {
        link_calls(p1, p2);
        if (p2->state == OFFERING) {
            set_state(p1, RINGBACK);
            post_id(p2, MSG_CALLERID, party_number(p2), party_name(p2));
        } else {
            connect_one(p1);
            connect_one(p2);
        }
    } else if (p1 || p2) {
        Call *p = p1 ? p1 : p2;
        snprintf(p->ext, sizeof p->ext, "%s", p1 ? ext2 : ext1);
        if (p->ext[0] && p->state == OFFERING)
            post_id(p, MSG_CALLERID, p->ext, "");
        else if (p->ext[0])
            connect_one(p);
    }
    RET(0);
}

static Call *conference_of(int dev, int h, int *err)
{
    Call *conf = NULL;
    if (h)
        conf = by_handle(h);
    for (int i = 0; !h && i < MAXCALLS; i++)
        if (calls[i].used && calls[i].line == dev && calls[i].origin == ORIGIN_CONFERENCE &&
            (calls[i].state & LIVE) && (!conf || calls[i].handle > conf->handle))
            conf = &calls[i];
    if (!conf || conf->line != dev || conf->origin != ORIGIN_CONFERENCE || !(conf->state & LIVE))
        *err = E_NOCONFERENCE;
    return *err ? NULL : conf;
}

int TapiLineSetupConference(int dev, const char *number, int h)
{
    int err = 0, made;
    Call *c, *conf;
    ENTER("TapiLineSetupConference", dev, "%d,%s,%d", dev, number ? number : "", h);
    CHECK(check_line(dev, 1));
    c = resolve(dev, h, CONNECTED, &err);
    if (h && !c)
        RET(err);
    if (!(conf = new_conference(dev)))
        RET(E_OPERATIONFAILED);
    set_state(conf, ONHOLDPENDCONF);
    if (c)
        join(conf, c);
    CHECK(consult(dev, 0, number, 0, &made));
    by_handle(made)->related = conf->handle;
    conference_changed(conf);
    RET(0);
}

int TapiLinePrepareAddToConfernce(int dev, const char *number, int h)
{
    int err = 0, made;
    Call *conf;
    ENTER("TapiLinePrepareAddToConfernce", dev, "%d,%s,%d", dev, number ? number : "", h);
    CHECK(check_line(dev, 1));
    if (!(conf = conference_of(dev, h, &err)))
        RET(err);
    if (conf->state != CONNECTED)
        RET(E_INVALCALLSTATE);
    set_state(conf, ONHOLDPENDCONF);
    CHECK(consult(dev, 0, number, 0, &made));
    by_handle(made)->related = conf->handle;
    RET(0);
}

int TapiLineAddToConference(int dev, int conf_h, int add_h)
{
    int err = 0;
    Call *conf, *add = NULL;
    ENTER("TapiLineAddToConference", dev, "%d,%d,%d", dev, conf_h, add_h);
    CHECK(check_line(dev, 1));
    if (!(conf = conference_of(dev, conf_h, &err)))
        RET(err);
    if (!add_h)
        add = consult_of(conf);
    if (!add) {
        FIND(found, dev, add_h, CONNECTED | ONHOLD);
        add = found;
    }
    if (add->conf || add->origin == ORIGIN_CONFERENCE || !(add->state & (CONNECTED | ONHOLD)))
        RET(E_INVALCALLSTATE);
    add->related = 0;
    join(conf, add);
    set_state(conf, CONNECTED);
    conference_changed(conf);
    RET(0);
}

int TapiLineRemoveFromConference(int dev, int h)
{
    Call *conf;
    ENTER("TapiLineRemoveFromConference", dev, "%d,%d", dev, h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, CONFERENCED);
    conf = by_handle(c->conf);
    c->conf = 0;
    set_state(c, CONNECTED);
    if (conf)
        conference_changed(conf);
    RET(0);
}

int getConfCalls(int dev, int index)
{
    int err = 0;
    Call *conf;
    ENTER("getConfCalls", dev, "%d,%d", dev, index);
    CHECK(check_line(dev, 1));
    if (!(conf = conference_of(dev, 0, &err)))
        RET(err);
    for (int i = 0; i < MAXCALLS; i++)
        if (calls[i].used && calls[i].conf == conf->handle && index-- == 0)
            RET(calls[i].handle);
    RET(E_INVALPARAM);
}

static int valid_digits(const char *digits)
{
    return digits && strspn(digits, "0123456789*#ABCDabcd") == strlen(digits);
}

int TapiLineMonitorDigits(int dev, int mode, int h)
{
    ENTER("TapiLineMonitorDigits", dev, "%d,%d,%d", dev, mode, h);
    CHECK(check_line(dev, 1));
    if (mode & ~7)
        RET(E_INVALDIGITMODE);
    FIND(c, dev, h, LIVE);
    c->monitor = mode;
    RET(0);
}

#define GATHER_BUFFERFULL 1
#define GATHER_TERMDIGIT 2
#define GATHER_CANCEL 0x10

static void gathered(Call *c, int termination)
{
    c->gather = 0;
    post(c->line, MSG_DIGITGATHERING, c->handle, termination, 0, 0, c->id, c->gathered, NULL);
}

int TapiLineGatherDigits(int dev, int num, const char *term, int first_timeout, int inter_timeout, int h)
{
    ENTER("TapiLineGatherDigits", dev, "%d,%d,%s,%d,%d,%d", dev, num, term ? term : "", first_timeout,
          inter_timeout, h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, LIVE);
    if (num < 1 || num >= (int)sizeof c->gathered)
        RET(E_INVALPARAM);
    if (!valid_digits(term ? term : "") || (term && strlen(term) >= sizeof c->gather_term))
        RET(E_INVALDIGITS);
    if (c->gather)
        gathered(c, GATHER_CANCEL);
    c->gather = num;
    c->gathered_len = 0;
    c->gathered[0] = 0;
    snprintf(c->gather_term, sizeof c->gather_term, "%s", term ? term : "");
    RET(0);
}

/* Digits generated on a connected call reach the far end's monitoring and gathering. */
int TapiLineGenerateDigits(int dev, const char *digits, int h)
{
    Call *p;
    ENTER("TapiLineGenerateDigits", dev, "%d,%s,%d", dev, digits ? digits : "", h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, CONNECTED);
    if (!digits || !*digits || !valid_digits(digits))
        RET(E_INVALDIGITS);
    p = by_handle(c->peer);
    for (const char *d = digits; p && *d; d++) {
        char digit[2] = {*d, 0};
        if (p->monitor)
            post(p->line, MSG_DIGITMONITORING, p->handle, 0, 0, 0, p->id, digit, NULL);
        if (p->gather) {
            p->gathered[p->gathered_len++] = *d;
            p->gathered[p->gathered_len] = 0;
            if (strchr(p->gather_term, *d))
                gathered(p, GATHER_TERMDIGIT);
            else if (p->gathered_len >= p->gather)
                gathered(p, GATHER_BUFFERFULL);
        }
    }
    RET(0);
}

int TapiLineForward(int dev, int all_addresses, int address_id, const char *dest, int rings, int mode)
{
    ENTER("TapiLineForward", dev, "%d,%d,%d,%s,%d,%d", dev, all_addresses, address_id, dest ? dest : "",
          rings, mode);
    CHECK(check_line(dev, 1));
    if (!all_addresses && address_id)
        RET(E_INVALADDRESSID);
    if (mode & ~0xFFFF || rings < 0)
        RET(E_INVALPARAM);
    if (mode && dest && strlen(dest) >= sizeof lines[dev].fwd_dest)
        RET(E_INVALADDRESS);
    lines[dev].fwd_mode = mode; /* a mode with an empty destination is "do not disturb" */
    snprintf(lines[dev].fwd_dest, sizeof lines[dev].fwd_dest, "%s", mode && dest ? dest : "");
    post(dev, MSG_LINEFORWARD, 0, 0, 0, 0, 0, NULL, NULL);
    RET(0);
}

int getForwardStatus(int dev, int address_id, int *dest, int *mode)
{
    ENTER("getForwardStatus", dev, "%d,%d", dev, address_id);
    CHECK(check_line(dev, 0));
    if (address_id)
        RET(E_INVALADDRESSID);
    *dest = lines[dev].fwd_mode ? strret(lines[dev].fwd_dest) : 0;
    *mode = lines[dev].fwd_mode;
    RET(0);
}

int TapiLineSetMessageIndicator(int dev, int status)
{
    ENTER("TapiLineSetMessageIndicator", dev, "%d,%d", dev, status);
    CHECK(check_line(dev, 1));
    lines[dev].msgwait = status;
    post(dev, MSG_MESSAGEWAIT, 0, status, 0, 0, 0, NULL, NULL);
    RET(0);
}

int TapiLineSetCallPrivilege(int dev, int h, int privilege)
{
    ENTER("TapiLineSetCallPrivilege", dev, "%d,%d,%d", dev, h, privilege);
    CHECK(check_line(dev, 1));
    if (privilege != 1 && privilege != 2 && privilege != 4)
        RET(E_INVALCALLPRIVILEGE);
    FIND(c, dev, h, LIVE);
    c->privilege = privilege;
    RET(0);
}

/* call data is the call's, so both ends get it */
int TapiLineSetCallData(int dev, const char *data, int h)
{
    Call *p;
    ENTER("TapiLineSetCallData", dev, "%d,%s,%d", dev, data ? data : "", h);
    CHECK(check_line(dev, 1));
    FIND(c, dev, h, LIVE);
    if (data && strlen(data) >= sizeof c->calldata)
        RET(E_INVALPARAM);
    for (p = c; p; p = p == c ? by_handle(c->peer) : NULL) {
        snprintf(p->calldata, sizeof p->calldata, "%s", data ? data : "");
        post(p->line, MSG_CALLDATA, p->handle, 0, 0, 0, p->id, p->calldata, NULL);
    }
    RET(0);
}

static unsigned call_features(Call *c)
{
    switch (c->state) {
    case OFFERING: return 0x80020084;             /* ANSWER DROP REDIRECT SETCALLDATA */
    case DIALTONE: return 0xC0;                   /* DIAL DROP */
    case CONNECTED: return c->origin == ORIGIN_CONFERENCE ? 0x10080 /* DROP PREPAREADDCONF */
        : 0x83009B88; /* BLINDTRANSFER DROP the digits HOLD PARK SETUPCONF SETUPTRANSFER SETCALLDATA */
    case ONHOLD: return 0x0C000080;               /* DROP SWAPHOLD UNHOLD */
    case ONHOLDPENDTRANSFER: return 0x040000A0;   /* COMPLETETRANSF DROP SWAPHOLD */
    case ONHOLDPENDCONF: return 0x82;             /* ADDTOCONF DROP */
    case CONFERENCED: return 0x40080;             /* DROP REMOVEFROMCONF */
    case IDLE: return 0;
    }
    return 0x80000080;                            /* DROP SETCALLDATA */
}

int getCallRelevantInfos(int dev, int h, int type, int *info)
{
    char text[64];
    Call *r;
    ENTER("getCallRelevantInfos", dev, "%d,%d,%d", dev, h, type);
    CHECK(check_line(dev, 0));
    FIND(c, dev, h, 0xFFFF);
    r = by_handle(c->related ? c->related : c->peer);
    switch (type) {
    case 1: *info = strret(mask_names(1, c->state)); break;
    case 2: *info = strret(c->caller); break;
    case 3: *info = strret(c->connected); break;
    case 4: *info = strret(c->redirection); break;
    case 5: *info = strret(c->redirecting); break;
    case 6: *info = strret(c->called); break;
    case 7: *info = strret(c->ext[0] ? "1" : ""); break; /* outside parties come over trunk 1 */
    case 8: *info = strret(mask_names(-1, c->origin)); break;
    case 9: *info = strret(mask_names(-2, c->reason)); break;
    case 10: snprintf(text, sizeof text, "%d", r ? r->id : 0); *info = strret(text); break;
    case 11: *info = strret(c->callername); break;
    case 12: *info = strret(c->calldata); break;
    case 13: *info = strret(c->connectedname); break;
    case 14: *info = strret("0"); break;
    case 15: snprintf(text, sizeof text, "%d", c->id); *info = strret(text); break;
    case 20: *info = strret(mask_names(5, call_features(c))); break;
    case 21: *info = strret(mask_names(6, c->state == CONNECTED ? 0x1C0 : c->state == ONHOLDPENDTRANSFER ? 0xC0 : 0)); break;
    case 22: *info = strret(mask_names(-3, c->privilege)); break;
    default: RET(E_INVALPARAM);
    }
    RET(0);
}
