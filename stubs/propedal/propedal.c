/*
 * ProPedal stand-in: not the Welvelia ProPedal nor Windows. Under Mono on Linux it plays the Windows
 * calls that SmartDrive makes (kernel32 events and files, setupapi, hid, winmm joystick), one or more
 * ProPedals and one steering wheel, so the program's own code runs as on a PC with the pedals plugged in.
 *
 * What the hardware does comes from the plain text file named by PROPEDAL_STATE, re-read while running
 * (a missing file or line keeps the default in brackets):
 *   pedals 1        pedals plugged in (1)
 *   build 23        firmware build number (23)
 *   clutch 0        raw pedal positions 0..65535 (0)
 *   brake 0
 *   throttle 0
 *   buttons 3 5     wheel buttons held down, 1..32 (none)
 *
 * A pedal keeps the configs it is sent, answers the program's commands, reports its after-dead-zone
 * and calculated values from the raw ones, and checks a firmware update's CRC-32 with zlib. An accepted
 * image is written to "<state file>.fw".
 */
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <zlib.h>

#define MAX_PEDALS 8
#define MAX_HANDLES 1024
#define FLASH_SIZE (128 * 1024)
#define VID 0x1209
#define PEDAL_PID 0x5750
#define WHEEL_PID 0x5751

enum { CMD_START = 0, CMD_DATA = 1, CMD_LOADCONFIG = 3, CMD_SAVECONFIG = 4, CMD_SENDUPDATE = 8,
       CMD_SENDUPDATE_SUCCESS = 9, CMD_SENDUPDATE_END = 10, CMD_SENDUPDATE_END_SUCCESS = 11,
       CMD_SENDUPDATE_ERROR = 12, CMD_SENDUPDATE_ERROR_LOGIC = 13, CMD_VALUES = 14, CMD_UPDATE_ANSWER = 30 };

/* ---- the state file ---- */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct { int pedals, build, raw[3]; uint32_t buttons; } state;
static double state_read_at = -1;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void read_state(void)
{
    pthread_mutex_lock(&lock);
    if (state_read_at < 0 || now() - state_read_at > 0.02) {
        const char *path = getenv("PROPEDAL_STATE");
        FILE *f = path ? fopen(path, "r") : NULL;
        char line[256], key[32];
        state.pedals = 1; state.build = 23; state.raw[0] = state.raw[1] = state.raw[2] = 0; state.buttons = 0;
        while (f && fgets(line, sizeof line, f)) {
            int value, n, pos;
            if (sscanf(line, "%31s%n", key, &pos) != 1)
                continue;
            if (!strcmp(key, "buttons")) {
                while (sscanf(line + pos, "%d%n", &value, &n) == 1) {
                    if (value >= 1 && value <= 32)
                        state.buttons |= 1u << (value - 1);
                    pos += n;
                }
            } else if (sscanf(line + pos, "%d", &value) == 1) {
                if (!strcmp(key, "pedals")) state.pedals = value;
                else if (!strcmp(key, "build")) state.build = value;
                else if (!strcmp(key, "clutch")) state.raw[0] = value;
                else if (!strcmp(key, "brake")) state.raw[1] = value;
                else if (!strcmp(key, "throttle")) state.raw[2] = value;
            }
        }
        if (f)
            fclose(f);
        state_read_at = now();
    }
    pthread_mutex_unlock(&lock);
}

static int plugged(int pedal)
{
    read_state();
    return pedal < state.pedals;
}

/* ---- the pedals ---- */
typedef struct {
    int ready;
    uint8_t config[3][31], saved[3][31];   /* a channel's config in ComFW_SendConfig's layout */
    uint8_t *image;                         /* firmware update in progress */
    uint32_t image_len, image_crc, image_pos;
} pedal_t;
static pedal_t pedal_list[MAX_PEDALS];

static unsigned get16(const uint8_t *p) { return p[0] | p[1] << 8; }
static void put16(uint8_t *p, unsigned v) { p[0] = v & 0xFF; p[1] = (v >> 8) & 0xFF; }
static uint32_t get32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

static pedal_t *get_pedal(int index)
{
    pedal_t *p = &pedal_list[index];
    if (!p->ready) {
        for (int ch = 0; ch < 3; ch++) {
            uint8_t *c = p->saved[ch];
            memset(c, 0, 31);
            c[0] = CMD_LOADCONFIG; c[1] = ch;
            put16(c + 4, 65535);    /* calibration max */
            put16(c + 10, 1000);    /* output limit */
        }
        memcpy(p->config, p->saved, sizeof p->saved);
        p->ready = 1;
    }
    return p;
}

/* The channel's curve at x (0..1), 0..1 before the output limit. */
static double curve(const uint8_t *c, double x)
{
    switch (c[12]) {
    case 1: {
        double e = ((double)get16(c + 13) - 32767) / 1000;
        e = e >= 0 ? e / 10 + 1 : 1 / (1 - e / 10);
        return pow(x, e);
    }
    case 2: {
        double vy = get16(c + 13) / 1000.0, ox = get16(c + 15) / 1000.0;
        return x <= ox ? vy * x / ox : vy + (1 - vy) * (x - ox) / (1 - ox);
    }
    case 3: {
        int i = (int)(x * 10);
        double y0 = i == 0 ? 0 : get16(c + 13 + 2 * (i - 1)) / 1000.0;
        double y1 = i >= 9 ? 1 : get16(c + 13 + 2 * i) / 1000.0;
        return i >= 10 ? 1 : y0 + (y1 - y0) * (x * 10 - i);
    }
    }
    return x;
}

static void values_report(pedal_t *p, uint8_t *out)
{
    out[0] = CMD_VALUES;
    for (int ch = 0; ch < 3; ch++) {
        const uint8_t *c = p->config[ch];
        double raw = state.raw[ch], min = get16(c + 2), max = get16(c + 4), range = max - min;
        double lo = min + get16(c + 6) / 10000.0 * range, hi = max - get16(c + 8) / 10000.0 * range;
        double x = hi > lo ? (raw - lo) / (hi - lo) : (raw >= hi ? 1 : 0);
        x = x < 0 ? 0 : (x > 1 ? 1 : x);
        double y = curve(c, x) * get16(c + 10) / 1000.0;
        y = y < 0 ? 0 : (y > 1 ? 1 : y);
        put16(out + 1 + 6 * ch, state.raw[ch]);
        put16(out + 3 + 6 * ch, (unsigned)lround(x * 65535));
        put16(out + 5 + 6 * ch, (unsigned)lround(y * 65535));
    }
}

/* ---- handles: events, opened devices, device lists ---- */
enum { H_FREE, H_EVENT, H_PEDAL, H_WHEEL, H_DEVLIST };
typedef struct {
    int kind, index, manual;
    volatile int signaled;
    uint8_t answers[64][64];                /* the pedal's answers waiting to be read */
    int answer_head, answer_count;
} handle_t;
static handle_t handles[MAX_HANDLES];
#define INVALID ((void *)(intptr_t)-1)

static void *new_handle(int kind, int index)
{
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_HANDLES; i++)
        if (handles[i].kind == H_FREE) {
            memset(&handles[i], 0, sizeof handles[i]);
            handles[i].kind = kind;
            handles[i].index = index;
            pthread_mutex_unlock(&lock);
            return (void *)(intptr_t)(0x1000 + 4 * i);
        }
    pthread_mutex_unlock(&lock);
    return INVALID;
}

static handle_t *get_handle(void *h, int kind)
{
    intptr_t i = ((intptr_t)h - 0x1000) / 4;
    if (i < 0 || i >= MAX_HANDLES || handles[i].kind != kind)
        return NULL;
    return &handles[i];
}

static void answer(handle_t *h, const uint8_t *msg, int len)
{
    if (h->answer_count == 64)
        return;
    uint8_t *slot = h->answers[(h->answer_head + h->answer_count++) % 64];
    memset(slot, 0, 64);
    memcpy(slot, msg, len);
}

static void update_answer(handle_t *h, uint8_t result)
{
    uint8_t msg[2] = { CMD_UPDATE_ANSWER, result };
    answer(h, msg, 2);
}

static void update_end(handle_t *h, pedal_t *p, uint8_t result)
{
    free(p->image);
    p->image = NULL;
    update_answer(h, result);
}

static void pedal_command(handle_t *h, const uint8_t *d)
{
    pedal_t *p = get_pedal(h->index);
    uint8_t msg[64] = { 0 };
    int bare = 1;
    switch (d[0]) {
    case CMD_START: {
        time_t t = 1588291200 + 86400 * 14;     /* build date 2020/5/15 */
        struct tm *tm = gmtime(&t);
        uint32_t serial = 0x5A000001u + h->index;
        memcpy(p->config, p->saved, sizeof p->saved);
        msg[0] = CMD_START;
        put16(msg + 4, state.build);
        put16(msg + 6, tm->tm_year + 1900);
        msg[8] = tm->tm_mon + 1;
        msg[9] = tm->tm_mday;
        memcpy(msg + 10, &serial, 4);
        answer(h, msg, 64);
        break;
    }
    case CMD_LOADCONFIG:
        for (int i = 1; i < 64; i++)
            bare &= d[i] == 0;
        if (bare) {
            memcpy(p->config, p->saved, sizeof p->saved);
            for (int ch = 0; ch < 3; ch++)
                answer(h, p->config[ch], 31);
        } else if (d[1] < 3)
            memcpy(p->config[d[1]], d, 31);
        break;
    case CMD_SAVECONFIG:
        memcpy(p->saved, p->config, sizeof p->config);
        msg[0] = CMD_SAVECONFIG;
        answer(h, msg, 1);
        break;
    case CMD_SENDUPDATE:
        free(p->image);
        p->image = NULL;
        p->image_len = get32(d + 1);
        p->image_crc = get32(d + 5);
        p->image_pos = 0;
        if (p->image_len == 0 || p->image_len > FLASH_SIZE) {
            update_answer(h, CMD_SENDUPDATE_ERROR);
            break;
        }
        p->image = malloc(p->image_len);
        update_answer(h, CMD_SENDUPDATE_SUCCESS);
        break;
    case CMD_DATA:
        if (!p->image || d[1] > 62 || p->image_pos + d[1] > p->image_len) {
            update_end(h, p, CMD_SENDUPDATE_ERROR_LOGIC);
            break;
        }
        memcpy(p->image + p->image_pos, d + 2, d[1]);
        p->image_pos += d[1];
        update_answer(h, CMD_SENDUPDATE_SUCCESS);
        break;
    case CMD_SENDUPDATE_END:
        if (!p->image) {
            update_answer(h, CMD_SENDUPDATE_ERROR_LOGIC);
        } else if (p->image_pos != p->image_len || crc32(0, p->image, p->image_len) != p->image_crc) {
            update_end(h, p, CMD_SENDUPDATE_ERROR);
        } else {
            char path[4096];
            snprintf(path, sizeof path, "%s.fw", getenv("PROPEDAL_STATE") ? getenv("PROPEDAL_STATE") : "propedal");
            FILE *f = fopen(path, "wb");
            if (f) {
                fwrite(p->image, 1, p->image_len, f);
                fclose(f);
            }
            update_end(h, p, CMD_SENDUPDATE_END_SUCCESS);
        }
        break;
    }
}

/* ---- kernel32 ---- */
void *CreateEventW(int attributes, int manual_reset, int initial_state, int name)
{
    void *h = new_handle(H_EVENT, 0);
    handle_t *e = get_handle(h, H_EVENT);
    e->manual = manual_reset;
    e->signaled = initial_state;
    return h;
}

int SetEvent(void *h)
{
    handle_t *e = get_handle(h, H_EVENT);
    if (!e)
        return 0;
    e->signaled = 1;
    return 1;
}

uint32_t WaitForSingleObject(void *h, uint32_t milliseconds)
{
    handle_t *e = get_handle(h, H_EVENT);
    double end = now() + milliseconds / 1000.0;
    if (!e)
        return 0xFFFFFFFF;
    for (;;) {
        if (e->signaled) {
            if (!e->manual)
                e->signaled = 0;
            return 0;
        }
        if (milliseconds != 0xFFFFFFFF && now() >= end)
            return 0x102;
        usleep(1000);
    }
}

int GetFileTime(void *h, void *creation, void *access, void *write)
{
    return get_handle(h, H_PEDAL) != NULL;
}

int CloseHandle(void *h)
{
    intptr_t i = ((intptr_t)h - 0x1000) / 4;
    if (i < 0 || i >= MAX_HANDLES || handles[i].kind == H_FREE)
        return 0;
    handles[i].kind = H_FREE;
    return 1;
}

void *CreateFileW(const uint16_t *path, uint32_t access, uint32_t share, void *security, uint32_t creation, uint32_t flags, void *template_file)
{
    char name[256];
    int i = 0, index;
    for (; path[i] && i < 255; i++)
        name[i] = (char)path[i];
    name[i] = 0;
    if (strstr(name, "#wheel"))
        return new_handle(H_WHEEL, 0);
    const char *s = strstr(name, "#propedal");
    if (!s || sscanf(s + 9, "%d", &index) != 1 || index < 0 || index >= MAX_PEDALS || !plugged(index))
        return INVALID;
    return new_handle(H_PEDAL, index);
}

int WriteFile(void *h, const uint8_t *buffer, int count, int *written, void *overlapped)
{
    handle_t *d = get_handle(h, H_PEDAL);
    if (!d || count < 65 || !plugged(d->index))
        return 0;
    pedal_command(d, buffer + 1);     /* buffer[0]: report id */
    *written = count;
    return 1;
}

int ReadFile(void *h, uint8_t *buffer, int count, int *read, void *overlapped)
{
    handle_t *d = get_handle(h, H_PEDAL);
    if (!d || count < 65 || !plugged(d->index))
        return 0;
    memset(buffer, 0, 65);
    if (d->answer_count > 0) {
        memcpy(buffer + 1, d->answers[d->answer_head], 64);
        d->answer_head = (d->answer_head + 1) % 64;
        d->answer_count--;
    } else {
        usleep(5000);                 /* the pedal reports its values 200 times a second */
        values_report(get_pedal(d->index), buffer + 1);
    }
    *read = 65;
    return 1;
}

/* ---- hid and setupapi ---- */
typedef struct { uint32_t cbSize; uint8_t guid[16]; uint32_t flags; uintptr_t reserved; } interface_data_t;
static const uint8_t hid_guid[16] = { 0xB2, 0x55, 0x1E, 0x4D, 0x6F, 0xF1, 0xCF, 0x11, 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 };

void HidD_GetHidGuid(uint8_t *guid) { memcpy(guid, hid_guid, 16); }

int HidD_GetAttributes(void *h, uint8_t *attributes)
{
    handle_t *d = get_handle(h, H_PEDAL);
    if (!d && !get_handle(h, H_WHEEL))
        return 0;
    put16(attributes + 4, VID);
    put16(attributes + 6, d ? PEDAL_PID : WHEEL_PID);
    put16(attributes + 8, 0x0100);
    return 1;
}

int HidD_FreePreparsedData(void *data) { return 1; }

void *SetupDiGetClassDevsW(const uint8_t *guid, void *enumerator, void *parent, uint32_t flags)
{
    read_state();
    return new_handle(H_DEVLIST, state.pedals < MAX_PEDALS ? state.pedals : MAX_PEDALS);
}

int SetupDiEnumDeviceInterfaces(void *list, void *info, const uint8_t *guid, uint32_t index, interface_data_t *data)
{
    handle_t *l = get_handle(list, H_DEVLIST);
    if (!l || index > (uint32_t)l->index)     /* the pedals, then the wheel */
        return 0;
    memcpy(data->guid, hid_guid, 16);
    data->flags = 1;
    data->reserved = index;
    return 1;
}

int SetupDiGetDeviceInterfaceDetailW(void *list, interface_data_t *data, uint8_t *detail, uint32_t size, uint32_t *required, void *info)
{
    handle_t *l = get_handle(list, H_DEVLIST);
    char path[64];
    if (!l)
        return 0;
    if ((int)data->reserved < l->index)
        snprintf(path, sizeof path, "\\\\?\\hid#vid_%04x&pid_%04x#propedal%d", VID, PEDAL_PID, (int)data->reserved);
    else
        snprintf(path, sizeof path, "\\\\?\\hid#vid_%04x&pid_%04x#wheel", VID, WHEEL_PID);
    uint32_t need = 4 + 2 * (strlen(path) + 1);
    if (required)
        *required = need;
    if (!detail || size < need)
        return 0;
    for (size_t i = 0; i <= strlen(path); i++)
        put16(detail + 4 + 2 * i, (uint8_t)path[i]);
    return 1;
}

int SetupDiDestroyDeviceInfoList(void *list) { return CloseHandle(list); }

/* ---- winmm: the wheel is joystick 0 ---- */
uint32_t joyGetNumDevs(void) { return 16; }

uint32_t joyGetDevCapsW(uint32_t id, uint8_t *caps, uint32_t size)
{
    if (id != 0)
        return 165;                   /* JOYERR_PARMS */
    memset(caps, 0, size);
    put16(caps, VID);
    put16(caps + 2, WHEEL_PID);
    return 0;
}

uint32_t joyGetPosEx(uint32_t id, uint32_t *info)
{
    if (id != 0)
        return 167;                   /* JOYERR_UNPLUGGED */
    read_state();
    info[8] = state.buttons;          /* dwButtons */
    return 0;
}
