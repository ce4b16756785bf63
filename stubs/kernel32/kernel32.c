/* Stand-in for the two Windows kernel32 INI-file functions that P200Config calls (not part of the
   product): WritePrivateProfileString and GetPrivateProfileString on a real INI file of "[section]"
   and "key=value" lines. Built as libkernel32.so beside the program, where Mono's
   [DllImport("kernel32")] finds it. Strings arrive as UTF-8. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file (empty when missing); the caller frees it. */
static char *load(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n = 0;
    char *text;
    if (f) { fseek(f, 0, SEEK_END); n = ftell(f); fseek(f, 0, SEEK_SET); }
    text = calloc(n + 1, 1);
    if (f) { n = (long)fread(text, 1, n, f); fclose(f); }
    text[n] = 0;
    return text;
}

/* Line [s, e) is "[section]" with that name: 1; another section: 0; not a section line: -1. */
static int section_line(const char *s, const char *e, const char *section)
{
    if (s == e || *s != '[') return -1;
    const char *close = memchr(s, ']', e - s);
    if (!close) return -1;
    return (size_t)(close - s - 1) == strlen(section) && strncasecmp(s + 1, section, close - s - 1) == 0;
}

/* Line [s, e) is "key=..." for that key: returns the value's start, else NULL. */
static const char *key_value(const char *s, const char *e, const char *key)
{
    const char *eq = memchr(s, '=', e - s);
    const char *k = eq;
    if (!eq) return NULL;
    while (k > s && (k[-1] == ' ' || k[-1] == '\t')) k--;
    return (size_t)(k - s) == strlen(key) && strncasecmp(s, key, k - s) == 0 ? eq + 1 : NULL;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char *text = load(path);
    FILE *f = fopen(path, "wb");
    int in = 0, seen = 0, done = 0;
    const char *s = text;
    if (!f) { free(text); return 0; }
    while (*s) {
        const char *e = strchr(s, '\n');
        const char *next = e ? e + 1 : s + strlen(s);
        if (!e) e = next;
        const char *end = (e > s && e[-1] == '\r') ? e - 1 : e;
        int sec = section_line(s, end, section);
        if (sec >= 0) {
            if (in && !done) { fprintf(f, "%s=%s\n", key, value); done = 1; }
            in = sec;
            seen |= sec;
        }
        if (in && sec < 0 && !done && key_value(s, end, key)) { fprintf(f, "%s=%s\n", key, value); done = 1; }
        else { fwrite(s, 1, e - s, f); fputc('\n', f); }
        s = next;
    }
    if (!done) {
        if (!seen) fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
    }
    fclose(f);
    free(text);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *path)
{
    char *text = load(path);
    const char *found = def ? def : "", *stop = NULL, *s = text;
    int in = 0, n;
    while (*s && !stop) {
        const char *e = strchr(s, '\n');
        const char *next = e ? e + 1 : s + strlen(s);
        if (!e) e = next;
        const char *end = (e > s && e[-1] == '\r') ? e - 1 : e;
        int sec = section_line(s, end, section);
        const char *v;
        if (sec >= 0) in = sec;
        else if (in && (v = key_value(s, end, key))) { found = v; stop = end; }
        s = next;
    }
    n = (int)(stop ? stop - found : (long)strlen(found));
    if (n > size - 1) n = size - 1;
    if (n < 0) n = 0;
    memcpy(buf, found, n);
    buf[n] = 0;
    free(text);
    return n;
}
