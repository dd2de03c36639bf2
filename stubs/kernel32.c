/*
 * Stand-in for the Windows profile functions GetPrivateProfileString and
 * WritePrivateProfileString (kernel32.dll), which IniFiles calls. Built into
 * libkernel32.so beside the exe; App.config maps kernel32.dll to it off Windows.
 * Sections and keys match without regard to case; a missing file, section or key
 * gives the default; writing creates the file, the section or the key and
 * replaces an old value.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file into a buffer; NULL when it cannot be read. */
static char *load(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    if (f == NULL) return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    rewind(f);
    buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* Copies line [s, e) without its white space at both ends into out. */
static void strip(const char *s, const char *e, char *out, size_t size)
{
    size_t n;
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    n = (size_t)(e - s) < size - 1 ? (size_t)(e - s) : size - 1;
    memmove(out, s, n);
    out[n] = 0;
}

/*
 * Walks the lines of buf. Returns the start of the line that holds key in section
 * (value_at points at its value), or NULL; section_end gets the end of the last
 * line of that section, or NULL when the section is missing.
 */
static char *find(char *buf, const char *section, const char *key, char **value_at, char **section_end)
{
    char *line = buf, name[1024];
    int in_section = 0;
    *section_end = NULL;
    while (*line) {
        char *end = strchr(line, '\n');
        char *next = end ? end + 1 : line + strlen(line);
        char *eq;
        if (end == NULL) end = next;
        strip(line, end, name, sizeof(name));
        if (name[0] == '[') {
            char *close = strchr(name, ']');
            if (close) *close = 0;
            strip(name + 1, name + strlen(name), name, sizeof(name));
            in_section = strcasecmp(name, section) == 0;
            if (in_section) *section_end = next;
        } else if (in_section) {
            if (name[0] != 0) *section_end = next;
            eq = memchr(line, '=', end - line);
            if (eq != NULL) {
                strip(line, eq, name, sizeof(name));
                if (strcasecmp(name, key) == 0) {
                    *value_at = eq + 1;
                    return line;
                }
            }
        }
        line = next;
    }
    return NULL;
}

int GetPrivateProfileString(const char *app, const char *key, const char *def, char *ret, int size, const char *file)
{
    long len;
    char *buf = load(file, &len), *value = NULL, *section_end;
    const char *from = def ? def : "";
    const char *to;
    int n;
    if (size <= 0) return 0;
    if (buf != NULL && find(buf, app, key, &value, &section_end) != NULL) {
        char *end = strchr(value, '\n');
        to = end ? end : value + strlen(value);
        while (value < to && isspace((unsigned char)*value)) value++;
        while (to > value && isspace((unsigned char)to[-1])) to--;
        from = value;
    } else {
        to = from + strlen(from);
    }
    n = (int)(to - from) < size - 1 ? (int)(to - from) : size - 1;
    memcpy(ret, from, n);
    ret[n] = 0;
    free(buf);
    return n;
}

int WritePrivateProfileString(const char *app, const char *key, const char *value, const char *file)
{
    long len = 0;
    char *buf = load(file, &len), *value_at, *section_end, *line;
    FILE *f;
    if (buf == NULL) buf = calloc(1, 1);
    line = find(buf, app, key, &value_at, &section_end);
    f = fopen(file, "wb");
    if (f == NULL) {
        free(buf);
        return 0;
    }
    if (line != NULL) {
        /* replaces the old line of the key */
        char *end = strchr(line, '\n');
        fwrite(buf, 1, line - buf, f);
        fprintf(f, "%s=%s\n", key, value);
        if (end) fputs(end + 1, f);
    } else if (section_end != NULL) {
        /* adds the key at the end of its section */
        fwrite(buf, 1, section_end - buf, f);
        if (section_end > buf && section_end[-1] != '\n') fputc('\n', f);
        fprintf(f, "%s=%s\n", key, value);
        fputs(section_end, f);
    } else {
        /* adds the section at the end of the file */
        fputs(buf, f);
        if (len > 0 && buf[len - 1] != '\n') fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", app, key, value);
    }
    fclose(f);
    free(buf);
    return 1;
}
