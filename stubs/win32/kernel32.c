/* Stand-in for kernel32.dll under Mono on Linux (built as libkernel32.so / libKernel32.so): only
 * the entries the project imports. Ini files are read and written with the Windows profile rules;
 * the file's own encoding (UTF-8, or GBK for ANSI files) is kept and bytes not changed stay as
 * they are. Mono hands strings over as UTF-8. Paths may use backslashes; they become '/'. */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <iconv.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>

static char *unix_path(const char *p)
{
    char *s = strdup(p), *c;
    for (c = s; *c; c++)
        if (*c == '\\') *c = '/';
    return s;
}

static char *conv(const char *to, const char *from, const char *s, size_t n)
{
    size_t cap = n * 4 + 1, left = cap - 1;
    char *out = malloc(cap), *o = out, *in = (char *)s;
    iconv_t cd = iconv_open(to, from);
    if (cd != (iconv_t)-1) {
        iconv(cd, &in, &n, &o, &left);
        iconv_close(cd);
    }
    *o = 0;
    return out;
}

static int is_utf8(const unsigned char *s, size_t n)
{
    size_t i = 0;
    while (i < n) {
        int k = s[i] < 0x80 ? 0 : (s[i] & 0xE0) == 0xC0 ? 1 : (s[i] & 0xF0) == 0xE0 ? 2 : (s[i] & 0xF8) == 0xF0 ? 3 : -1;
        if (k < 0 || (k > 0 && i + k >= n)) return 0;
        for (i++; k > 0; k--, i++)
            if ((s[i] & 0xC0) != 0x80) return 0;
    }
    return 1;
}

static char *trim(char *s)
{
    char *e = s + strlen(s);
    while (isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    *e = 0;
    return s;
}

typedef struct {
    char *buf;
    size_t len, start;       /* start: after a UTF-8 byte order mark */
    int gbk;                 /* not UTF-8: an ANSI (GBK) file */
    const char *eol;
    long sec_start, sec_end; /* the first matching section: header line .. next header */
    long ins;                /* after the section's last non-blank line */
    long key_start, key_end, key_next; /* the key's line, without / with its line ending */
    char *value;             /* the key's value, UTF-8, trimmed and unquoted */
} Ini;

static void ini_load(Ini *ini, int fd)
{
    struct stat st;
    memset(ini, 0, sizeof *ini);
    fstat(fd, &st);
    ini->buf = malloc(st.st_size + 1);
    while (ini->len < (size_t)st.st_size) {
        ssize_t r = read(fd, ini->buf + ini->len, st.st_size - ini->len);
        if (r <= 0) break;
        ini->len += r;
    }
    ini->gbk = !is_utf8((unsigned char *)ini->buf, ini->len);
    ini->start = !ini->gbk && ini->len >= 3 && memcmp(ini->buf, "\xEF\xBB\xBF", 3) == 0 ? 3 : 0;
    ini->eol = memmem(ini->buf, ini->len, "\r\n", 2) || !memchr(ini->buf, '\n', ini->len) ? "\r\n" : "\n";
}

static void ini_find(Ini *ini, const char *section, const char *key)
{
    size_t pos = ini->start;
    int in = 0;
    ini->sec_start = ini->sec_end = ini->key_start = -1;
    while (pos < ini->len) {
        char *nl = memchr(ini->buf + pos, '\n', ini->len - pos);
        long ls = pos, next = nl ? nl - ini->buf + 1 : (long)ini->len, le = nl ? nl - ini->buf : (long)ini->len;
        if (le > ls && ini->buf[le - 1] == '\r') le--;
        char *line = ini->gbk ? conv("UTF-8", "GB18030", ini->buf + ls, le - ls) : strndup(ini->buf + ls, le - ls);
        char *t = trim(line), *eq = strchr(t, '=');
        if (*t == '[') {
            if (in) { ini->sec_end = ls; free(line); return; }
            if (strchr(t, ']')) *strchr(t, ']') = 0;
            if (strcasecmp(trim(t + 1), section) == 0) { in = 1; ini->sec_start = ls; ini->ins = next; }
        } else if (in && *t) {
            ini->ins = next;
            if (key && eq && ini->key_start < 0) {
                *eq = 0;
                if (strcasecmp(trim(t), key) == 0) {
                    char *v = trim(eq + 1);
                    size_t n = strlen(v);
                    if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) { v[n - 1] = 0; v++; }
                    ini->key_start = ls; ini->key_end = le; ini->key_next = next;
                    ini->value = strdup(v);
                }
            }
        }
        free(line);
        pos = next;
    }
    if (in) ini->sec_end = ini->len;
}

/* Replaces bytes [a, b) of the file with the UTF-8 texts given (NULL-terminated list), each
 * converted to the file's encoding; a piece starting at a line's middle gets a line ending first. */
static int ini_store(Ini *ini, int fd, long a, long b, ...)
{
    va_list ap;
    const char *s;
    size_t cap = ini->len + 1, n = 0;
    char *out, *part[8];
    int k = 0, i;
    va_start(ap, b);
    if (a > (long)ini->start && a == b && ini->buf[a - 1] != '\n') part[k++] = strdup(ini->eol);
    while (k < 7 && (s = va_arg(ap, const char *)) != NULL)
        part[k++] = ini->gbk ? conv("GB18030", "UTF-8", s, strlen(s)) : strdup(s);
    va_end(ap);
    for (i = 0; i < k; i++) cap += strlen(part[i]);
    out = malloc(cap);
    memcpy(out, ini->buf, a); n = a;
    for (i = 0; i < k; i++) { memcpy(out + n, part[i], strlen(part[i])); n += strlen(part[i]); free(part[i]); }
    memcpy(out + n, ini->buf + b, ini->len - b); n += ini->len - b;
    int ok = lseek(fd, 0, SEEK_SET) == 0 && write(fd, out, n) == (ssize_t)n && ftruncate(fd, n) == 0;
    free(out);
    return ok;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    char *path = unix_path(file ? file : ""), *val = NULL;
    int fd = open(path, O_RDONLY);
    Ini ini;
    if (fd >= 0 && section && key) {
        flock(fd, LOCK_SH);
        ini_load(&ini, fd);
        ini_find(&ini, section, key);
        val = ini.value;
        free(ini.buf);
    }
    if (fd >= 0) close(fd);
    free(path);
    if (!val) { /* the default loses its trailing blanks */
        size_t n = strlen(def ? def : "");
        val = strndup(def ? def : "", n);
        while (n > 0 && isspace((unsigned char)val[n - 1])) val[--n] = 0;
    }
    if (size <= 0) { free(val); return 0; }
    size_t n = strlen(val);
    if (n > (size_t)size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)val[n] & 0xC0) == 0x80) n--; /* cut at a character's start */
    }
    memcpy(ret, val, n);
    ret[n] = 0;
    free(val);
    return (int)n;
}

/* Declared as long in the code: the result is 64 bits wide. */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *path, *line;
    int fd, ok = 1;
    Ini ini;
    if (!section || !file) return 0;
    path = unix_path(file);
    fd = open(path, O_RDWR | O_CREAT, 0666);
    free(path);
    if (fd < 0) return 0;
    flock(fd, LOCK_EX);
    ini_load(&ini, fd);
    ini_find(&ini, section, key);
    if (key && value && asprintf(&line, "%s=%s", key, value) > 0) {
        if (ini.key_start >= 0) {
            long eq = (char *)memchr(ini.buf + ini.key_start, '=', ini.key_end - ini.key_start) - ini.buf;
            while (eq > ini.key_start && (ini.buf[eq - 1] == ' ' || ini.buf[eq - 1] == '\t')) eq--;
            ok = ini_store(&ini, fd, eq, ini.key_end, line + strlen(key), NULL);
        } else if (ini.sec_start >= 0)
            ok = ini_store(&ini, fd, ini.ins, ini.ins, line, ini.eol, NULL);
        else {
            char *head;
            ok = asprintf(&head, "[%s]", section) > 0 &&
                 ini_store(&ini, fd, ini.len, ini.len, head, ini.eol, line, ini.eol, NULL);
            free(head);
        }
        free(line);
    } else if (key && ini.key_start >= 0) /* no value: the key goes */
        ok = ini_store(&ini, fd, ini.key_start, ini.key_next, NULL);
    else if (!key && ini.sec_start >= 0) /* no key: the whole section goes */
        ok = ini_store(&ini, fd, ini.sec_start, ini.sec_end, NULL);
    free(ini.value);
    free(ini.buf);
    close(fd);
    return ok;
}

/* The file counts as in use while any process holds it open: Linux has no share modes, and on
 * Windows nearly every open handle denies the read/write access this asks for. */
#define OF_ACCESS 3
intptr_t _lopen(const char *file, int mode)
{
    char *path = unix_path(file ? file : "");
    struct stat want, st;
    int used = 0, fd = -1;
    if (stat(path, &want) == 0) {
        DIR *proc = opendir("/proc");
        struct dirent *p, *f;
        char dir[300], fdp[600];
        while (proc && !used && (p = readdir(proc)) != NULL) {
            if (!isdigit((unsigned char)p->d_name[0])) continue;
            snprintf(dir, sizeof dir, "/proc/%s/fd", p->d_name);
            DIR *fds = opendir(dir);
            while (fds && !used && (f = readdir(fds)) != NULL) {
                snprintf(fdp, sizeof fdp, "%s/%s", dir, f->d_name);
                used = f->d_name[0] != '.' && stat(fdp, &st) == 0 && st.st_dev == want.st_dev && st.st_ino == want.st_ino;
            }
            if (fds) closedir(fds);
        }
        if (proc) closedir(proc);
        if (!used) fd = open(path, (mode & OF_ACCESS) == 2 ? O_RDWR : (mode & OF_ACCESS) == 1 ? O_WRONLY : O_RDONLY);
    }
    free(path);
    return fd; /* HFILE_ERROR (-1) when missing or in use */
}

int CloseHandle(intptr_t handle)
{
    return handle >= 0 && close((int)handle) == 0;
}

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

void GetSystemTime(SYSTEMTIME *t)
{
    struct timeval tv;
    struct tm tm;
    gettimeofday(&tv, NULL);
    gmtime_r(&tv.tv_sec, &tm);
    t->wYear = tm.tm_year + 1900; t->wMonth = tm.tm_mon + 1; t->wDayOfWeek = tm.tm_wday;
    t->wDay = tm.tm_mday; t->wHour = tm.tm_hour; t->wMinute = tm.tm_min; t->wSecond = tm.tm_sec;
    t->wMilliseconds = tv.tv_usec / 1000;
}

/* Setting the machine's clock is refused: the clock is left as it is. */
int SetSystemTime(const SYSTEMTIME *t)
{
    (void)t;
    errno = EPERM;
    return 0;
}
