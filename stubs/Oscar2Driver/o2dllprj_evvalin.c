/*
 * Stand-in for the Oscar2 recorder's native driver o2dllprj_evvalin.dll (not available here),
 * built as libo2dllprj_evvalin.so, the name Mono loads for that DllImport.
 * It plays a recorder attached at one COM port: its serial, firmware version and stored
 * blood-pressure readings come from its data file, and programming (clock, scratchpad, dither,
 * options) is stored back into that file, so a later run reads what an earlier run wrote.
 * Data file: $OSCAR2_RECORDER_FILE, else oscar2_recorder.txt beside this library.
 * Only the entry points that Raltania.ExternalHandlers.Oscar2 calls are provided.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SUCCESS 1
#define FAILURE 0
#define DLL_VERSION 100
#define SCRATCHPAD_SIZE 256
#define PAGE_SIZE 8
#define PARAMS_SIZE 211
#define VERSION_OFFSET 0x40
#define CLOCK_OFFSET 195
#define BP_COUNT_OFFSET 209
#define CLOCK_SIZE 14
#define BP_SIZE 13
#define MAX_READINGS 1024

typedef struct {
    int port;
    char serial[16];
    char firmware[8];
    int count;
    uint8_t readings[MAX_READINGS][BP_SIZE];
    uint8_t scratchpad[SCRATCHPAD_SIZE];
    uint8_t options[PARAMS_SIZE];
    uint8_t clock[CLOCK_SIZE];
    int dither;
} recorder_t;

static recorder_t rec;
static uint16_t com_port;

static const char *data_path(void)
{
    static char path[4096];
    const char *env = getenv("OSCAR2_RECORDER_FILE");
    Dl_info info;
    char *slash;

    if (env && *env)
        return env;
    if (!dladdr((void *)data_path, &info) || !info.dli_fname)
        return "oscar2_recorder.txt";
    snprintf(path, sizeof path, "%s", info.dli_fname);
    slash = strrchr(path, '/');
    if (slash)
        snprintf(slash + 1, sizeof path - (slash + 1 - path), "oscar2_recorder.txt");
    else
        snprintf(path, sizeof path, "oscar2_recorder.txt");
    return path;
}

static void hex_in(const char *s, uint8_t *out, size_t n)
{
    size_t i;
    unsigned v;
    for (i = 0; i < n && s[2 * i] && s[2 * i + 1] && sscanf(s + 2 * i, "%2x", &v) == 1; i++)
        out[i] = (uint8_t)v;
}

static void hex_out(FILE *f, const char *key, const uint8_t *in, size_t n)
{
    size_t i;
    fprintf(f, "%s=", key);
    for (i = 0; i < n; i++)
        fprintf(f, "%02x", in[i]);
    fputc('\n', f);
}

/* Reads the recorder's state from its data file; 0 when there is no file. */
static int load(void)
{
    FILE *f = fopen(data_path(), "r");
    char line[2048];

    memset(&rec, 0, sizeof rec);
    if (!f)
        return 0;
    while (fgets(line, sizeof line, f)) {
        char *val = strchr(line, '=');
        if (!val || line[0] == '#')
            continue;
        *val++ = 0;
        val[strcspn(val, "\r\n")] = 0;
        if (!strcmp(line, "port"))
            rec.port = atoi(val);
        else if (!strcmp(line, "serial"))
            snprintf(rec.serial, sizeof rec.serial, "%s", val);
        else if (!strcmp(line, "firmware"))
            snprintf(rec.firmware, sizeof rec.firmware, "%s", val);
        else if (!strcmp(line, "reading") && rec.count < MAX_READINGS) {
            /* sys,dia,mean,hrt,hour,min,err_code,event_flags,crc_good */
            int v[9] = {0};
            uint8_t *r = rec.readings[rec.count++];
            int i;
            sscanf(val, "%d,%d,%d,%d,%d,%d,%d,%d,%d", &v[0], &v[1], &v[2], &v[3], &v[4], &v[5], &v[6], &v[7], &v[8]);
            for (i = 0; i < 4; i++) {
                int16_t s = (int16_t)v[i];
                memcpy(r + 2 * i, &s, 2);
            }
            for (i = 4; i < 9; i++)
                r[4 + i] = (uint8_t)v[i];
        } else if (!strcmp(line, "scratchpad"))
            hex_in(val, rec.scratchpad, SCRATCHPAD_SIZE);
        else if (!strcmp(line, "options"))
            hex_in(val, rec.options, PARAMS_SIZE);
        else if (!strcmp(line, "clock"))
            hex_in(val, rec.clock, CLOCK_SIZE);
        else if (!strcmp(line, "dither"))
            rec.dither = atoi(val);
    }
    fclose(f);
    return 1;
}

static int save(void)
{
    FILE *f = fopen(data_path(), "w");
    int i;

    if (!f)
        return 0;
    fprintf(f, "port=%d\nserial=%s\nfirmware=%s\n", rec.port, rec.serial, rec.firmware);
    for (i = 0; i < rec.count; i++) {
        const uint8_t *r = rec.readings[i];
        int16_t s[4];
        memcpy(s, r, 8);
        fprintf(f, "reading=%d,%d,%d,%d,%d,%d,%d,%d,%d\n", s[0], s[1], s[2], s[3], r[8], r[9], r[10], r[11], r[12]);
    }
    hex_out(f, "scratchpad", rec.scratchpad, SCRATCHPAD_SIZE);
    hex_out(f, "options", rec.options, PARAMS_SIZE);
    hex_out(f, "clock", rec.clock, CLOCK_SIZE);
    fprintf(f, "dither=%d\n", rec.dither);
    return fclose(f) == 0;
}

/* The recorder answers only on the port it is attached to. */
static int attached(void)
{
    return com_port != 0 && load() && rec.port == com_port;
}

uint16_t GetDLLVersion(uint16_t *version)
{
    *version = DLL_VERSION;
    return SUCCESS;
}

uint16_t SetComPort(uint16_t port)
{
    if (port == 0)
        return FAILURE;
    com_port = port;
    return SUCCESS;
}

uint16_t WakeUp(uint16_t *bp_count)
{
    if (!attached())
        return FAILURE;
    *bp_count = (uint16_t)rec.count;
    return SUCCESS;
}

uint16_t GetSerialNumber(char *serial)
{
    if (!attached())
        return FAILURE;
    memcpy(serial, rec.serial, 12);
    return SUCCESS;
}

uint16_t GetBPEx(uint16_t index, uint8_t *bp_rec)
{
    if (!attached() || index >= rec.count)
        return FAILURE;
    memcpy(bp_rec, rec.readings[index], BP_SIZE);
    return SUCCESS;
}

uint16_t SetClock(const uint8_t *ts)
{
    if (!attached())
        return FAILURE;
    memcpy(rec.clock, ts, CLOCK_SIZE);
    return save() ? SUCCESS : FAILURE;
}

uint16_t SetTimeDitherParam(uint8_t value)
{
    if (!attached())
        return FAILURE;
    rec.dither = value;
    return save() ? SUCCESS : FAILURE;
}

/* Stores the parameter block as given. */
uint16_t Upload(const uint8_t *args)
{
    if (!attached())
        return FAILURE;
    memcpy(rec.options, args, PARAMS_SIZE);
    return save() ? SUCCESS : FAILURE;
}

/* Returns the stored parameter block with the recorder's own firmware version, clock and count. */
uint16_t Download(uint8_t *args)
{
    uint16_t count;
    if (!attached())
        return FAILURE;
    memcpy(args, rec.options, PARAMS_SIZE);
    memset(args + VERSION_OFFSET, 0, 7);
    memcpy(args + VERSION_OFFSET, rec.firmware, strnlen(rec.firmware, 7));
    memcpy(args + CLOCK_OFFSET, rec.clock, CLOCK_SIZE);
    count = (uint16_t)rec.count;
    memcpy(args + BP_COUNT_OFFSET, &count, 2);
    return SUCCESS;
}

uint16_t ReadScratchpadEx(uint16_t start_page, uint16_t end_page, uint8_t *data)
{
    if (!attached() || start_page > end_page || end_page >= SCRATCHPAD_SIZE / PAGE_SIZE)
        return FAILURE;
    memcpy(data, rec.scratchpad + start_page * PAGE_SIZE, (end_page - start_page + 1) * PAGE_SIZE);
    return SUCCESS;
}

uint16_t WriteScratchpadEx(uint16_t start_page, uint16_t end_page, const uint8_t *data)
{
    if (!attached() || start_page > end_page || end_page >= SCRATCHPAD_SIZE / PAGE_SIZE)
        return FAILURE;
    memcpy(rec.scratchpad + start_page * PAGE_SIZE, data, (end_page - start_page + 1) * PAGE_SIZE);
    return save() ? SUCCESS : FAILURE;
}
