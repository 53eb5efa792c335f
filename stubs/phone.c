/* Stand-in for topTapi2.dll: the phone on each line (display, lamps, volumes, ring, hook switch,
 * keys) and the exchange's ACD agent. */
#include <stdio.h>
#include <string.h>
#include "toptapi2.h"

#define NBUTTONS 32

static int single_bit(int value, int mask)
{
    return value && !(value & (value - 1)) && !(value & ~mask);
}

/* handset 1, speaker 2, headset 4 */
static int hook_index(int device)
{
    return device == 1 ? 0 : device == 2 ? 1 : device == 4 ? 2 : -1;
}

static const char *display_text(Line *l)
{
    static char text[DISP_ROWS * DISP_COLS + 1];
    int n = DISP_ROWS * DISP_COLS;
    memcpy(text, l->display, n);
    while (n > 0 && text[n - 1] == ' ')
        n--;
    text[n] = 0;
    return text;
}

/* the text goes in at row and column and is cut at the end of that row */
int TapiPhoneSetDisplay(int dev, int row, int column, const char *text)
{
    int n;
    ENTER("TapiPhoneSetDisplay", dev, "%d,%d,%d,%s", dev, row, column, text ? text : "");
    CHECK(check_line(dev, 0));
    if (row < 0 || row >= DISP_ROWS || column < 0 || column >= DISP_COLS)
        RET(E_INVALPARAM);
    n = text ? (int)strlen(text) : 0;
    if (n > DISP_COLS - column)
        n = DISP_COLS - column;
    memcpy(lines[dev].display + row * DISP_COLS + column, text ? text : "", n);
    post(dev, MSG_PHONEDISPLAY, 0, 0, 0, 0, 0, display_text(&lines[dev]), NULL);
    RET(0);
}

int getPhoneDisplay(int dev, int *display)
{
    ENTER("getPhoneDisplay", dev, "%d", dev);
    CHECK(check_line(dev, 0));
    *display = strret(display_text(&lines[dev]));
    RET(0);
}

int TapiPhoneSetLamp(int dev, int lamp, int mode)
{
    ENTER("TapiPhoneSetLamp", dev, "%d,%d,%d", dev, lamp, mode);
    CHECK(check_line(dev, 0));
    if (lamp < 0 || lamp >= NLAMPS || !single_bit(mode, 0xFF))
        RET(E_INVALPARAM);
    lines[dev].lamps[lamp] = mode;
    post(dev, MSG_PHONELAMP, 0, lamp, mode, 0, 0, NULL, NULL);
    RET(0);
}

int getPhoneLamp(int dev, int lamp, int *mode)
{
    ENTER("getPhoneLamp", dev, "%d,%d", dev, lamp);
    CHECK(check_line(dev, 0));
    if (lamp < 0 || lamp >= NLAMPS)
        RET(E_INVALPARAM);
    *mode = lines[dev].lamps[lamp];
    RET(0);
}

int TapiPhoneSetVolume(int dev, int device, int volume)
{
    ENTER("TapiPhoneSetVolume", dev, "%d,%d,%d", dev, device, volume);
    CHECK(check_line(dev, 0));
    if (hook_index(device) < 0 || volume < 0 || volume > 0xFFFF)
        RET(E_INVALPARAM);
    lines[dev].volume[hook_index(device)] = volume;
    RET(0);
}

int TapiPhoneSetRing(int dev, int mode, int volume)
{
    ENTER("TapiPhoneSetRing", dev, "%d,%d,%d", dev, mode, volume);
    CHECK(check_line(dev, 0));
    if (mode < 0 || mode > 7 || volume < 0 || volume > 0xFFFF)
        RET(E_INVALPARAM);
    lines[dev].ringmode = mode;
    lines[dev].ringvolume = volume;
    post(dev, MSG_PHONERING, 0, mode, 0, 0, 0, NULL, NULL);
    RET(0);
}

int TapiPhoneSetHookSwitch(int dev, int device, int mode)
{
    ENTER("TapiPhoneSetHookSwitch", dev, "%d,%d,%d", dev, device, mode);
    CHECK(check_line(dev, 0));
    if (hook_index(device) < 0 || !single_bit(mode, 0xF))
        RET(E_INVALPARAM);
    lines[dev].hook[hook_index(device)] = mode;
    post(dev, MSG_PHONEHOOK, 0, device, mode, 0, 0, NULL, NULL);
    RET(0);
}

/* buttons 0 to 11 are the keypad; 21 to 28 are feature keys */
int getPhoneButtonInfo(int dev, int button)
{
    static const int functions[8] = {1, 2, 4, 3, 12, 13, 15, 17}; /* CONFERENCE TRANSFER HOLD DROP
                                                                      FORWARD PICKUP PARK REDIRECT */
    ENTER("getPhoneButtonInfo", dev, "%d,%d", dev, button);
    CHECK(check_line(dev, 0));
    if (button < 0 || button >= NBUTTONS)
        RET(E_INVALPARAM);
    RET(button >= 21 && button <= 28 ? functions[button - 21] : 46 /* NONE */);
}

/* A feature is a key press: feature 0 presses button param, any other feature its function key. */
int TapiDevSpecificFeature(int dev, int feature, int param)
{
    int button = feature ? feature : param;
    int mode = !feature && param < 12 ? 8 /* KEYPAD */ : 4 /* FEATURE */;
    ENTER("TapiDevSpecificFeature", dev, "%d,%d,%d", dev, feature, param);
    CHECK(check_line(dev, 0));
    if (!feature && (param < 0 || param >= NBUTTONS))
        RET(E_INVALPARAM);
    post(dev, MSG_PHONEBUTTON, 0, button, mode, 2 /* DOWN */, 0, NULL, NULL);
    post(dev, MSG_PHONEBUTTON, 0, button, mode, 1 /* UP */, 0, NULL, NULL);
    RET(0);
}

int getPhoneFeatures(int dev)
{
    ENTER("getPhoneFeatures", dev, "%d", dev);
    CHECK(check_line(dev, 0));
    RET(0x0FF10205); /* GETBUTTONINFO GETDISPLAY GETLAMP SETDISPLAY the SETHOOKSWITCHs SETLAMP
                        SETRING the SETVOLUMEs */
}

int getPhoneStates(int dev)
{
    ENTER("getPhoneStates", dev, "%d", dev);
    CHECK(check_line(dev, 0));
    RET(0x92E0); /* DISPLAY LAMP RINGMODE and the three HOOKSWITCHs */
}

/* agent states each ACD type supports, and those it may go to next */
static const int agent_states[5] = {0, 0x87, 0x07, 0x8F, 0xCF};
static const int agent_next_states[5] = {0, 0x87, 0x07, 0x86, 0x86};

static int check_agent(int dev, int address_id)
{
    int err = check_line(dev, 1);
    if (err)
        return err;
    if (address_id)
        return E_INVALADDRESSID;
    return lines[dev].acd_type ? 0 : E_OPERATIONUNAVAIL;
}

int ACDAgentInit(int dev, int address_id, int type, int param1, int param2, const char *param3)
{
    ENTER("ACDAgentInit", dev, "%d,%d,%d,%d,%d,%s", dev, address_id, type, param1, param2,
          param3 ? param3 : "");
    CHECK(check_line(dev, 1));
    if (address_id)
        RET(E_INVALADDRESSID);
    if (type < 1 || type > 4)
        RET(E_INVALPARAM);
    lines[dev].acd_type = type;
    lines[dev].agent_state = 1; /* LOGGEDOFF */
    lines[dev].agent_next = 0;
    RET(0);
}

int ACDgetAgentState(int dev)
{
    ENTER("ACDgetAgentState", dev, "%d", dev);
    CHECK(check_agent(dev, 0));
    RET(lines[dev].agent_state);
}

/* 0 keeps the state as it is */
int ACDsetAgentState(int dev, int address_id, int state, int next)
{
    Line *l = &lines[dev];
    ENTER("ACDsetAgentState", dev, "%d,%d,%d,%d", dev, address_id, state, next);
    CHECK(check_agent(dev, address_id));
    if ((state && !single_bit(state, agent_states[l->acd_type])) ||
        (next && !single_bit(next, agent_next_states[l->acd_type])))
        RET(E_INVALAGENTSTATE);
    if (state)
        l->agent_state = state;
    if (next)
        l->agent_next = next;
    post(dev, MSG_ACD_AGENTSTATE, 0, (state ? 2 : 0) | (next ? 4 : 0), l->agent_state, 0, 0, NULL, NULL);
    RET(0);
}

int ACDgetAgentFeatures(int dev, int address_id)
{
    ENTER("ACDgetAgentFeatures", dev, "%d,%d", dev, address_id);
    CHECK(check_agent(dev, address_id));
    RET(2); /* SETAGENTSTATE */
}

int ACDgetAgentStates(int dev, int address_id)
{
    ENTER("ACDgetAgentStates", dev, "%d,%d", dev, address_id);
    CHECK(check_agent(dev, address_id));
    RET(agent_states[lines[dev].acd_type]);
}

int ACDgetNextAgentStates(int dev, int address_id)
{
    ENTER("ACDgetNextAgentStates", dev, "%d,%d", dev, address_id);
    CHECK(check_agent(dev, address_id));
    RET(agent_next_states[lines[dev].acd_type]);
}

int ACDgetStatusMessages(int dev, int address_id)
{
    ENTER("ACDgetStatusMessages", dev, "%d,%d", dev, address_id);
    CHECK(check_agent(dev, address_id));
    RET(6); /* STATE NEXTSTATE */
}
