/*
 * Stand-in for the two INI-file calls of the Windows kernel32 library that Axis.IniFile and
 * Counter.IniFile import: GetPrivateProfileString and WritePrivateProfileString. Written from
 * those callers: a section and key are always given, sections and keys match without regard
 * to case, values are trimmed of blanks, a missing section, key or file gives the default, and
 * a write creates the file, the section or the key as needed. Backslashes in the path are read
 * as '/'.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **line; int count; } Lines;

static char *fix_path(const char *path)
{
    char *p = strdup(path ? path : ""), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

/* Reads the file into lines (without line ends); returns 0 when it cannot be opened. */
static int read_lines(const char *path, Lines *ls)
{
    char buf[4096];
    FILE *f = fopen(path, "r");
    ls->line = NULL;
    ls->count = 0;
    if (!f) return 0;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        ls->line = realloc(ls->line, sizeof(char *) * (ls->count + 1));
        ls->line[ls->count++] = strdup(buf);
    }
    fclose(f);
    return 1;
}

static void free_lines(Lines *ls)
{
    int i;
    for (i = 0; i < ls->count; i++) free(ls->line[i]);
    free(ls->line);
}

/* Copies s without leading and trailing blanks into out (size n). */
static void trim_copy(const char *s, size_t len, char *out, size_t n)
{
    while (len && isspace((unsigned char)*s)) { s++; len--; }
    while (len && isspace((unsigned char)s[len - 1])) len--;
    if (len >= n) len = n - 1;
    memcpy(out, s, len);
    out[len] = 0;
}

/* Section name of a "[name]" line, or NULL when the line is no section header. */
static int section_of(const char *line, char *name, size_t n)
{
    const char *s = line, *e;
    while (isspace((unsigned char)*s)) s++;
    if (*s != '[' || !(e = strchr(s, ']'))) return 0;
    trim_copy(s + 1, (size_t)(e - s - 1), name, n);
    return 1;
}

/* Splits a "key=value" line; returns 0 when the line has no '='. */
static int key_of(const char *line, char *key, size_t kn, const char **value)
{
    const char *eq = strchr(line, '=');
    if (!eq) return 0;
    trim_copy(line, (size_t)(eq - line), key, kn);
    *value = eq + 1;
    return 1;
}

/* Index of the section header, or -1. */
static int find_section(Lines *ls, const char *section)
{
    char name[1024];
    int i;
    for (i = 0; i < ls->count; i++)
        if (section_of(ls->line[i], name, sizeof name) && strcasecmp(name, section) == 0)
            return i;
    return -1;
}

/* Index of the key inside the section starting at sec, or -1; *end gets the section's end. */
static int find_key(Lines *ls, int sec, const char *key, int *end)
{
    char name[1024];
    const char *value;
    int i, found = -1;
    for (i = sec + 1; i < ls->count; i++) {
        if (section_of(ls->line[i], name, sizeof name)) break;
        if (found < 0 && key_of(ls->line[i], name, sizeof name, &value) && strcasecmp(name, key) == 0)
            found = i;
    }
    *end = i;
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filepath)
{
    Lines ls;
    char name[1024];
    const char *value = def ? def : "";
    char *path = fix_path(filepath);
    int sec, k, end;
    if (size <= 0) { free(path); return 0; }
    read_lines(path, &ls);
    if (section && key && (sec = find_section(&ls, section)) >= 0 &&
        (k = find_key(&ls, sec, key, &end)) >= 0)
        key_of(ls.line[k], name, sizeof name, &value);
    trim_copy(value, strlen(value), retVal, (size_t)size);
    free_lines(&ls);
    free(path);
    return (int)strlen(retVal);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *filepath)
{
    Lines ls;
    char *path = fix_path(filepath), *entry = malloc(strlen(key) + strlen(val) + 2);
    int sec, k, end, i, ok = 0;
    FILE *f;
    read_lines(path, &ls);
    sec = find_section(&ls, section);
    sprintf(entry, "%s=%s", key, val);
    if (sec < 0) {
        /* a new section goes at the end of the file */
        ls.line = realloc(ls.line, sizeof(char *) * (ls.count + 2));
        ls.line[ls.count] = malloc(strlen(section) + 3);
        sprintf(ls.line[ls.count++], "[%s]", section);
        ls.line[ls.count++] = entry;
    } else if ((k = find_key(&ls, sec, key, &end)) >= 0) {
        free(ls.line[k]);
        ls.line[k] = entry;
    } else {
        /* a new key goes after the section's last key */
        while (end > sec + 1 && ls.line[end - 1][strspn(ls.line[end - 1], " \t")] == 0) end--;
        ls.line = realloc(ls.line, sizeof(char *) * (ls.count + 1));
        memmove(ls.line + end + 1, ls.line + end, sizeof(char *) * (ls.count - end));
        ls.line[end] = entry;
        ls.count++;
    }
    if ((f = fopen(path, "w"))) {
        for (i = 0; i < ls.count; i++) fprintf(f, "%s\r\n", ls.line[i]);
        ok = fclose(f) == 0;
    }
    free_lines(&ls);
    free(path);
    return ok;
}
