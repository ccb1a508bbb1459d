/* Stand-in for kernel32's profile functions (GetPrivateProfileStringA, WritePrivateProfileStringA),
 * loaded by Mono for DllImport("kernel32"). They read and write the real INI file; the path
 * arrives as on Windows, with backslashes, which are turned into slashes here. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define MAX_LINES 4096
#define MAX_LINE 1024

static void unix_path(const char *in, char *out, size_t size)
{
    size_t i;
    for (i = 0; in[i] && i < size - 1; i++)
        out[i] = in[i] == '\\' ? '/' : in[i];
    out[i] = 0;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Reads the file into lines, without their line ends; returns the count, or -1 if it can't be read. */
static int read_lines(const char *path, char lines[][MAX_LINE])
{
    FILE *f = fopen(path, "r");
    int n = 0;
    if (!f) return -1;
    while (n < MAX_LINES && fgets(lines[n], MAX_LINE, f)) {
        lines[n][strcspn(lines[n], "\r\n")] = 0;
        n++;
    }
    fclose(f);
    return n;
}

/* Is the line "[section]"? */
static int is_section(const char *line, const char *section)
{
    char buf[MAX_LINE];
    char *t;
    strcpy(buf, line);
    t = trim(buf);
    if (*t != '[') return 0;
    if (!section) return 1;
    t++;
    t[strcspn(t, "]")] = 0;
    return strcasecmp(trim(t), section) == 0;
}

/* If the line is "key=value", returns the value (trimmed), else NULL. */
static char *key_value(const char *line, const char *key, char *buf)
{
    char *eq;
    strcpy(buf, line);
    eq = strchr(buf, '=');
    if (!eq) return NULL;
    *eq = 0;
    if (strcasecmp(trim(buf), key) != 0) return NULL;
    return trim(eq + 1);
}

unsigned int GetPrivateProfileStringA(const char *section, const char *key, const char *def,
                                      char *ret, unsigned int size, const char *file)
{
    static char lines[MAX_LINES][MAX_LINE];
    char path[4096], buf[MAX_LINE];
    const char *value = def ? def : "";
    int n, i, in_section = 0;

    unix_path(file, path, sizeof path);
    n = read_lines(path, lines);
    for (i = 0; i < n && section && key; i++) {
        char *v;
        if (is_section(lines[i], NULL)) { in_section = is_section(lines[i], section); continue; }
        if (in_section && (v = key_value(lines[i], key, buf)) != NULL) {
            size_t len = strlen(v);
            if (len >= 2 && (v[0] == '"' || v[0] == '\'') && v[len - 1] == v[0]) { v[len - 1] = 0; v++; }
            value = v;
            break;
        }
    }
    if (size == 0) return 0;
    strncpy(ret, value, size - 1);
    ret[size - 1] = 0;
    return (unsigned int)strlen(ret);
}

int WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *file)
{
    static char lines[MAX_LINES][MAX_LINE];
    char path[4096], buf[MAX_LINE];
    int n, i, in_section = 0, section_end = -1, found = -1;
    FILE *f;

    if (!section || !key || !value) return 0;
    unix_path(file, path, sizeof path);
    n = read_lines(path, lines);
    if (n < 0) n = 0;
    for (i = 0; i < n; i++) {
        if (is_section(lines[i], NULL)) {
            in_section = is_section(lines[i], section);
            if (in_section) section_end = i + 1;
            continue;
        }
        if (in_section) {
            if (key_value(lines[i], key, buf)) { found = i; break; }
            if (*trim(strcpy(buf, lines[i]))) section_end = i + 1;
        }
    }

    f = fopen(path, "w");
    if (!f) return 0;
    for (i = 0; i < n; i++) {
        if (i == found) { fprintf(f, "%s=%s\r\n", key, value); continue; }
        fprintf(f, "%s\r\n", lines[i]);
        if (found < 0 && i == section_end - 1) fprintf(f, "%s=%s\r\n", key, value);
    }
    if (section_end < 0) fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, value);
    fclose(f);
    return 1;
}
