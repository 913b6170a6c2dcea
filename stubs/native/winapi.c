/* Stand-in for the Windows API calls BrasaTro makes (kernel32 GetPrivateProfileString,
 * WritePrivateProfileString and Beep; wininet InternetGetConnectedState), for running under
 * Mono on Linux. Mapped by <dllmap> in the program's App.config. Reads and writes real ini
 * files; backslashes in paths are taken as slashes. Strings arrive as UTF-8 (Mono's Ansi). */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *p)
{
    char *s = strdup(p ? p : "");
    for (char *c = s; *c; c++)
        if (*c == '\\') *c = '/';
    return s;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *buf = malloc(n + 1);
    n = (long)fread(buf, 1, n, f);
    buf[n] = 0;
    fclose(f);
    return buf;
}

/* Line is "[name]": returns 1 when name equals section (case-insensitive). */
static int is_section(const char *line, const char *section, int *any)
{
    char tmp[1024];
    snprintf(tmp, sizeof tmp, "%s", line);
    char *t = trim(tmp);
    size_t n = strlen(t);
    if (n < 2 || t[0] != '[' || t[n - 1] != ']') return 0;
    *any = 1;
    t[n - 1] = 0;
    return strcasecmp(trim(t + 1), section) == 0;
}

/* Line is "key=value" with key equal to key: returns the value, else NULL. */
static char *key_value(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (!eq) return NULL;
    *eq = 0;
    int same = strcasecmp(trim(line), key) == 0;
    *eq = '=';
    return same ? trim(eq + 1) : NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char *path = unix_path(file), *text = read_all(path);
    const char *found = NULL;
    int in = 0;
    free(path);
    if (text && section && key) {
        for (char *line = strtok(text, "\r\n"); line && !found; line = strtok(NULL, "\r\n")) {
            if (line == text && (unsigned char)line[0] == 0xEF) line += 3; /* UTF-8 BOM */
            int any = 0, hit = is_section(line, section, &any);
            if (any) in = hit;
            else if (in) found = key_value(line, key);
        }
    }
    if (!found) found = def ? def : "";
    int n = 0;
    if (size > 0) {
        n = (int)strlen(found);
        if (n > size - 1) n = size - 1;
        memcpy(ret, found, n);
        ret[n] = 0;
    }
    free(text);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *file)
{
    if (!section) return 0;
    char *path = unix_path(file), *text = read_all(path);
    size_t cap = (text ? strlen(text) : 0) + strlen(section) + (key ? strlen(key) : 0)
                 + (val ? strlen(val) : 0) + 16;
    char *out = malloc(cap);
    size_t len = 0;
    int in = 0, seen = 0, done = 0;
#define PUT(...) len += snprintf(out + len, cap - len, __VA_ARGS__)
    char *rest = text;
    while (rest && *rest) {
        char *nl = strchr(rest, '\n');
        size_t n = nl ? (size_t)(nl - rest + 1) : strlen(rest);
        char line[4096];
        snprintf(line, sizeof line, "%.*s", (int)n, rest);
        rest += n;
        int any = 0, hit = is_section(line, section, &any);
        if (any) {
            if (in && !done && key && val) { PUT("%s=%s\r\n", key, val); done = 1; }
            in = hit;
            seen |= hit;
            if (hit && !key) continue; /* a NULL key deletes the section */
        } else if (in) {
            if (!key) continue;
            char copy[4096];
            snprintf(copy, sizeof copy, "%s", line);
            if (key_value(copy, key)) {
                if (val && !done) PUT("%s=%s\r\n", key, val);
                done = 1;
                continue;
            }
        }
        PUT("%s", line);
        if (!nl) PUT("\r\n");
    }
    if (key && val && !done) {
        if (!seen) PUT("[%s]\r\n", section);
        PUT("%s=%s\r\n", key, val);
    }
#undef PUT
    FILE *f = fopen(path, "wb");
    if (f) {
        fwrite(out, 1, len, f);
        fclose(f);
    }
    free(path);
    free(text);
    free(out);
    return f != NULL;
}

int Beep(int freq, int duration)
{
    (void)freq;
    (void)duration;
    fputc('\a', stderr);
    return 1;
}

/* Connected when the routing table has a default route (flag 0x02: LAN). */
int InternetGetConnectedState(int *flags, int reserved)
{
    (void)reserved;
    char line[512];
    int connected = 0;
    FILE *f = fopen("/proc/net/route", "r");
    while (f && fgets(line, sizeof line, f)) {
        char iface[64];
        unsigned long dest;
        if (sscanf(line, "%63s %lx", iface, &dest) == 2 && dest == 0) connected = 1;
    }
    if (f) fclose(f);
    if (flags) *flags = connected ? 0x02 : 0;
    return connected;
}
