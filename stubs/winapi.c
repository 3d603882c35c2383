/*
 * Stand-in for the Windows DLL functions that VR_Start calls by P/Invoke, for running under Mono
 * on Linux. stubs/mono-config.xml maps the DLL names onto this library.
 *
 *   kernel32  GetPrivateProfileStringW (with Windows' rules for keys and values),
 *             GetPhysicallyInstalledSystemMemory (MemTotal of /proc/meminfo), LocalFree
 *   winmm     mciSendString: each alias's open, playing or stopped state and its volume; no sound
 *   shell32   SHGetFileInfo: answers that there is no icon
 *   user32    SendMessage: accepted and ignored; EnumDisplayDevicesW: one display adapter, named
 *             by the environment variable VR_STUB_DISPLAY_ADAPTER
 *   powrprof  the active power scheme (Balanced at start), PowerSetActiveScheme, the names of the
 *             three Windows schemes
 *
 * Build: gcc -shared -fPIC -O2 -o libwinapi.so winapi.c
 */
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uint16_t WCHAR;

/* ------------------------------------------------------------------ UTF-8 / UTF-16 helpers */

static size_t wlen(const WCHAR *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    return n;
}

/* Decodes UTF-8 into a new NUL-terminated UTF-16 buffer; *out_len gets its length. */
static WCHAR *utf8_to_utf16(const unsigned char *s, size_t len, size_t *out_len)
{
    WCHAR *w = malloc((len + 1) * sizeof(WCHAR));
    size_t i = 0, n = 0;
    while (i < len) {
        uint32_t c = s[i];
        int extra = 0;
        if (c >= 0xF0) { c &= 0x07; extra = 3; }
        else if (c >= 0xE0) { c &= 0x0F; extra = 2; }
        else if (c >= 0xC0) { c &= 0x1F; extra = 1; }
        i++;
        while (extra-- > 0 && i < len) c = (c << 6) | (s[i++] & 0x3F);
        if (c >= 0x10000) {
            c -= 0x10000;
            w[n++] = (WCHAR)(0xD800 + (c >> 10));
            w[n++] = (WCHAR)(0xDC00 + (c & 0x3FF));
        } else {
            w[n++] = (WCHAR)c;
        }
    }
    w[n] = 0;
    *out_len = n;
    return w;
}

static int wspace(WCHAR c)
{
    return c == ' ' || c == '\t' || c == '\r';
}

static WCHAR wlower(WCHAR c)
{
    return (c >= 'A' && c <= 'Z') ? (WCHAR)(c + 32) : c;
}

/* Case-insensitive compare of a[0..alen) with b[0..blen). */
static int wsame(const WCHAR *a, size_t alen, const WCHAR *b, size_t blen)
{
    if (alen != blen) return 0;
    for (size_t i = 0; i < alen; i++)
        if (wlower(a[i]) != wlower(b[i])) return 0;
    return 1;
}

static void wtrim(const WCHAR **s, size_t *len)
{
    while (*len > 0 && wspace((*s)[0])) { (*s)++; (*len)--; }
    while (*len > 0 && wspace((*s)[*len - 1])) (*len)--;
}

static char *utf16_to_utf8_path(const WCHAR *w)
{
    size_t n = wlen(w);
    char *s = malloc(n * 4 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = (char)(0xC0 | (c >> 6)); *p++ = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { *p++ = (char)(0xE0 | (c >> 12)); *p++ = (char)(0x80 | ((c >> 6) & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
        else { *p++ = (char)(0xF0 | (c >> 18)); *p++ = (char)(0x80 | ((c >> 12) & 0x3F)); *p++ = (char)(0x80 | ((c >> 6) & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
    }
    *p = 0;
    return s;
}

/* Reads an ini file (UTF-16LE with BOM, or UTF-8 with or without BOM) as UTF-16. */
static WCHAR *read_ini(const WCHAR *file, size_t *out_len)
{
    char *path = utf16_to_utf8_path(file);
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f) return NULL;
    size_t cap = 4096, len = 0, r;
    unsigned char *buf = malloc(cap);
    while ((r = fread(buf + len, 1, cap - len, f)) > 0) {
        len += r;
        if (len == cap) buf = realloc(buf, cap *= 2);
    }
    fclose(f);
    WCHAR *w;
    if (len >= 2 && buf[0] == 0xFF && buf[1] == 0xFE) {
        size_t n = (len - 2) / 2;
        w = malloc((n + 1) * sizeof(WCHAR));
        for (size_t i = 0; i < n; i++) w[i] = (WCHAR)(buf[2 + 2 * i] | (buf[3 + 2 * i] << 8));
        w[n] = 0;
        *out_len = n;
    } else if (len >= 3 && buf[0] == 0xEF && buf[1] == 0xBB && buf[2] == 0xBF) {
        w = utf8_to_utf16(buf + 3, len - 3, out_len);
    } else {
        w = utf8_to_utf16(buf, len, out_len);
    }
    free(buf);
    return w;
}

/* ------------------------------------------------------------------ kernel32 */

/*
 * Section and key names match without regard to case and to spaces around them; the value is
 * trimmed and loses one pair of surrounding quotes. A missing file, section or key gives the
 * default, without its trailing spaces. At most nSize-1 characters are copied; returns the count.
 */
uint32_t GetPrivateProfileStringW(const WCHAR *lpAppName, const WCHAR *lpKeyName, const WCHAR *lpDefault,
                                  WCHAR *lpReturnedString, uint32_t nSize, const WCHAR *lpFileName)
{
    if (lpReturnedString == NULL || nSize == 0) return 0;

    const WCHAR *value = lpDefault ? lpDefault : (const WCHAR *)u"";
    size_t vlen = wlen(value);
    while (vlen > 0 && value[vlen - 1] == ' ') vlen--;

    size_t len = 0;
    WCHAR *text = (lpAppName && lpKeyName && lpFileName) ? read_ini(lpFileName, &len) : NULL;
    if (text) {
        const WCHAR *app = lpAppName, *key = lpKeyName;
        size_t applen = wlen(app), keylen = wlen(key);
        wtrim(&app, &applen);
        wtrim(&key, &keylen);
        int in_section = 0;
        size_t pos = 0;
        while (pos < len) {
            size_t end = pos;
            while (end < len && text[end] != '\n') end++;
            const WCHAR *line = text + pos;
            size_t llen = end - pos;
            pos = end + 1;
            wtrim(&line, &llen);
            if (llen == 0 || line[0] == ';') continue;
            if (line[0] == '[') {
                size_t close = 1;
                while (close < llen && line[close] != ']') close++;
                const WCHAR *name = line + 1;
                size_t nlen = close - 1;
                wtrim(&name, &nlen);
                in_section = wsame(name, nlen, app, applen);
                continue;
            }
            if (!in_section) continue;
            size_t eq = 0;
            while (eq < llen && line[eq] != '=') eq++;
            if (eq == llen) continue;
            const WCHAR *k = line;
            size_t klen = eq;
            wtrim(&k, &klen);
            if (!wsame(k, klen, key, keylen)) continue;
            const WCHAR *v = line + eq + 1;
            size_t n = llen - eq - 1;
            wtrim(&v, &n);
            if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) { v++; n -= 2; }
            value = v;
            vlen = n;
            break;
        }
    }

    size_t copy = vlen < nSize - 1 ? vlen : nSize - 1;
    memmove(lpReturnedString, value, copy * sizeof(WCHAR));
    lpReturnedString[copy] = 0;
    free(text);
    return (uint32_t)copy;
}

int GetPhysicallyInstalledSystemMemory(uint64_t *TotalMemoryInKilobytes)
{
    FILE *f = fopen("/proc/meminfo", "r");
    char line[256];
    unsigned long long kb = 0;
    if (!f) return 0;
    while (fgets(line, sizeof line, f))
        if (sscanf(line, "MemTotal: %llu kB", &kb) == 1) break;
    fclose(f);
    if (kb == 0) return 0;
    *TotalMemoryInKilobytes = kb;
    return 1;
}

void *LocalFree(void *hMem)
{
    free(hMem);
    return NULL;
}

/* ------------------------------------------------------------------ winmm */

#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_MISSING_PARAMETER 273
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_DUPLICATE_ALIAS 289
#define MAX_ALIASES 16

struct mci_alias {
    char name[64];
    char mode[16];
    int volume;
};

static struct mci_alias g_aliases[MAX_ALIASES];
static pthread_mutex_t g_mci_lock = PTHREAD_MUTEX_INITIALIZER;

static struct mci_alias *find_alias(const char *name)
{
    for (int i = 0; i < MAX_ALIASES; i++)
        if (g_aliases[i].name[0] && strcasecmp(g_aliases[i].name, name) == 0) return &g_aliases[i];
    return NULL;
}

/* Splits a command into words; a word in double quotes may hold spaces. */
static int split_words(char *s, char **words, int max)
{
    int n = 0;
    while (*s && n < max) {
        while (isspace((unsigned char)*s)) s++;
        if (!*s) break;
        if (*s == '"') {
            words[n++] = ++s;
            while (*s && *s != '"') s++;
        } else {
            words[n++] = s;
            while (*s && !isspace((unsigned char)*s)) s++;
        }
        if (*s) *s++ = 0;
    }
    return n;
}

static int mci_command(char **w, int n, char *buf, int size)
{
    if (n < 2) return MCIERR_MISSING_PARAMETER;
    const char *verb = w[0];
    if (strcasecmp(verb, "open") == 0) {
        const char *alias = NULL;
        for (int i = 2; i + 1 < n; i++)
            if (strcasecmp(w[i], "alias") == 0) alias = w[i + 1];
        if (!alias) alias = w[1];
        if (access(w[1], R_OK) != 0) return MCIERR_FILE_NOT_FOUND;
        if (find_alias(alias)) return MCIERR_DUPLICATE_ALIAS;
        for (int i = 0; i < MAX_ALIASES; i++) {
            if (!g_aliases[i].name[0]) {
                snprintf(g_aliases[i].name, sizeof g_aliases[i].name, "%s", alias);
                strcpy(g_aliases[i].mode, "stopped");
                g_aliases[i].volume = 1000;
                return 0;
            }
        }
        return MCIERR_DUPLICATE_ALIAS;
    }
    struct mci_alias *a = find_alias(w[1]);
    if (!a) return MCIERR_INVALID_DEVICE_NAME;
    if (strcasecmp(verb, "play") == 0) {
        strcpy(a->mode, "playing");
    } else if (strcasecmp(verb, "stop") == 0) {
        strcpy(a->mode, "stopped");
    } else if (strcasecmp(verb, "close") == 0) {
        memset(a, 0, sizeof *a);
    } else if (strcasecmp(verb, "setaudio") == 0 && n >= 5 && strcasecmp(w[2], "volume") == 0) {
        a->volume = atoi(w[4]);
    } else if (strcasecmp(verb, "status") == 0 && n >= 3) {
        char answer[32];
        if (strcasecmp(w[2], "mode") == 0) snprintf(answer, sizeof answer, "%s", a->mode);
        else if (strcasecmp(w[2], "volume") == 0) snprintf(answer, sizeof answer, "%d", a->volume);
        else return MCIERR_UNRECOGNIZED_COMMAND;
        if (buf && size > 0) snprintf(buf, (size_t)size, "%s", answer);
    } else {
        return MCIERR_UNRECOGNIZED_COMMAND;
    }
    return 0;
}

int mciSendString(const char *command, char *buffer, int bufferSize, void *hwndCallback)
{
    (void)hwndCallback;
    if (buffer && bufferSize > 0) buffer[0] = 0;
    if (!command) return MCIERR_MISSING_PARAMETER;
    char *copy = strdup(command);
    char *words[16];
    int n = split_words(copy, words, 16);
    pthread_mutex_lock(&g_mci_lock);
    int result = mci_command(words, n, buffer, bufferSize);
    pthread_mutex_unlock(&g_mci_lock);
    free(copy);
    return result;
}

int mciSendStringA(const char *command, char *buffer, int bufferSize, void *hwndCallback)
{
    return mciSendString(command, buffer, bufferSize, hwndCallback);
}

/* ------------------------------------------------------------------ shell32 */

/* No icons here: the info is blanked, its icon index is -1, and no image list is returned. */
void *SHGetFileInfo(const char *pszPath, uint32_t dwFileAttributes, void *psfi, uint32_t cbFileInfo, uint32_t uFlags)
{
    (void)pszPath; (void)dwFileAttributes; (void)uFlags;
    if (psfi && cbFileInfo >= sizeof(void *) + sizeof(int32_t)) {
        memset(psfi, 0, cbFileInfo);
        *(int32_t *)((char *)psfi + sizeof(void *)) = -1;
    }
    return NULL;
}

/* ------------------------------------------------------------------ user32 */

intptr_t SendMessage(void *hWnd, uint32_t Msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)Msg; (void)wParam; (void)lParam;
    return 0;
}

intptr_t SendMessageW(void *hWnd, uint32_t Msg, intptr_t wParam, intptr_t lParam)
{
    return SendMessage(hWnd, Msg, wParam, lParam);
}

typedef struct {
    int32_t cb;
    WCHAR DeviceName[32];
    WCHAR DeviceString[128];
    int32_t StateFlags;
    WCHAR DeviceID[128];
    WCHAR DeviceKey[128];
} DISPLAY_DEVICEW;

static void set_wstr(WCHAR *dst, size_t cap, const char *src)
{
    size_t n = 0;
    WCHAR *w = utf8_to_utf16((const unsigned char *)src, strlen(src), &n);
    if (n >= cap) n = cap - 1;
    memcpy(dst, w, n * sizeof(WCHAR));
    dst[n] = 0;
    free(w);
}

int EnumDisplayDevicesW(const WCHAR *lpDevice, uint32_t iDevNum, DISPLAY_DEVICEW *lpDisplayDevice, uint32_t dwFlags)
{
    (void)dwFlags;
    if (lpDevice != NULL || iDevNum != 0 || lpDisplayDevice == NULL) return 0;
    const char *name = getenv("VR_STUB_DISPLAY_ADAPTER");
    if (!name || !*name) name = "Stand-in Display Adapter";
    int32_t cb = lpDisplayDevice->cb;
    memset(lpDisplayDevice, 0, sizeof *lpDisplayDevice);
    lpDisplayDevice->cb = cb;
    set_wstr(lpDisplayDevice->DeviceName, 32, "\\\\.\\DISPLAY1");
    set_wstr(lpDisplayDevice->DeviceString, 128, name);
    lpDisplayDevice->StateFlags = 0x1 | 0x4; /* attached to the desktop, primary */
    return 1;
}

/* ------------------------------------------------------------------ powrprof */

typedef struct {
    uint32_t Data1;
    uint16_t Data2;
    uint16_t Data3;
    uint8_t Data4[8];
} GUID;

struct scheme {
    GUID guid;
    const char *name;
};

static const struct scheme g_schemes[] = {
    {{0x381b4222, 0xf694, 0x41f0, {0x96, 0x85, 0xff, 0x5b, 0xb2, 0x60, 0xdf, 0x2e}}, "Balanced"},
    {{0x8c5e7fda, 0xe8bf, 0x4a96, {0x9a, 0x85, 0xa6, 0xe2, 0x3a, 0x8c, 0x63, 0x5c}}, "High performance"},
    {{0xa1841308, 0x3541, 0x4fab, {0xbc, 0x81, 0xf7, 0x15, 0x56, 0xf2, 0x0b, 0x4a}}, "Power saver"},
};
#define SCHEME_COUNT (sizeof g_schemes / sizeof g_schemes[0])
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MORE_DATA 234

static size_t g_active_scheme = 0;

static const struct scheme *find_scheme(const GUID *g)
{
    for (size_t i = 0; g && i < SCHEME_COUNT; i++)
        if (memcmp(&g_schemes[i].guid, g, sizeof(GUID)) == 0) return &g_schemes[i];
    return NULL;
}

uint32_t PowerGetActiveScheme(void *UserRootPowerKey, GUID **ActivePolicyGuid)
{
    (void)UserRootPowerKey;
    if (!ActivePolicyGuid) return ERROR_INVALID_PARAMETER;
    *ActivePolicyGuid = malloc(sizeof(GUID));
    **ActivePolicyGuid = g_schemes[g_active_scheme].guid;
    return 0;
}

uint32_t PowerSetActiveScheme(void *UserRootPowerKey, const GUID *SchemeGuid)
{
    (void)UserRootPowerKey;
    const struct scheme *s = find_scheme(SchemeGuid);
    if (!s) return ERROR_INVALID_PARAMETER;
    g_active_scheme = (size_t)(s - g_schemes);
    return 0;
}

/* The name is written as UTF-16 with its NUL; BufferSize is in bytes. */
uint32_t PowerReadFriendlyName(void *RootPowerKey, const GUID *SchemeGuid, const GUID *SubGroupOfPowerSettingsGuid,
                               const GUID *PowerSettingGuid, uint8_t *Buffer, uint32_t *BufferSize)
{
    (void)RootPowerKey; (void)SubGroupOfPowerSettingsGuid; (void)PowerSettingGuid;
    const struct scheme *s = find_scheme(SchemeGuid);
    if (!s || !BufferSize) return ERROR_INVALID_PARAMETER;
    size_t n = 0;
    WCHAR *w = utf8_to_utf16((const unsigned char *)s->name, strlen(s->name), &n);
    uint32_t need = (uint32_t)((n + 1) * sizeof(WCHAR));
    uint32_t result = 0;
    if (Buffer == NULL) {
        *BufferSize = need;
    } else if (*BufferSize < need) {
        *BufferSize = need;
        result = ERROR_MORE_DATA;
    } else {
        memcpy(Buffer, w, need);
        *BufferSize = need;
    }
    free(w);
    return result;
}
