/*
 * Stand-in for the Windows API calls that DordaVik.dll makes (kernel32 profile functions,
 * shell32 ShellExecute, user32 FindWindow) when it runs under Mono on Linux.
 * DordaVik.dll.config maps the DLL names to this library. Paths arrive with backslashes.
 * Build: gcc -shared -fPIC -o libwinapi.so winapi.c
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/types.h>
#include <sys/wait.h>
#include <unistd.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path ? path : ""), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static char *read_file(const char *path)
{
    char *p = unix_path(path), *buf = NULL;
    FILE *f = fopen(p, "rb");
    long n;
    free(p);
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = calloc(1, n + 2);
    if (fread(buf, 1, n, f) != (size_t)n) n = 0;
    buf[n] = 0;
    fclose(f);
    return buf;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Calls fn for each line: the section it is in, its key (NULL for a section line) and value. */
typedef int (*line_fn)(const char *sect, const char *key, const char *val, const char *raw, void *ctx);

static void each_line(char *text, line_fn fn, void *ctx)
{
    char sect[512] = "", *line = text, *next, *eq;
    while (line && *line) {
        char copy[4096], *t;
        next = strchr(line, '\n');
        if (next) *next++ = 0;
        snprintf(copy, sizeof copy, "%s", line);
        t = trim(copy);
        if (*t == '[' && strchr(t, ']')) {
            *strchr(t, ']') = 0;
            snprintf(sect, sizeof sect, "%s", trim(t + 1));
            if (fn(sect, NULL, NULL, line, ctx)) return;
        } else if ((eq = strchr(t, '=')) != NULL && *t != ';') {
            *eq = 0;
            if (fn(sect, trim(t), trim(eq + 1), line, ctx)) return;
        } else if (fn(sect, "", NULL, line, ctx)) return;
        line = next;
    }
}

struct lookup { const char *sect, *key; char *out; int size, found; };

static int lookup_line(const char *sect, const char *key, const char *val, const char *raw, void *ctx)
{
    struct lookup *l = ctx;
    if (key && val && !strcasecmp(sect, l->sect) && !strcasecmp(key, l->key)) {
        snprintf(l->out, l->size, "%s", val);
        l->found = 1;
        return 1;
    }
    return 0;
}

int GetPrivateProfileString(const char *sect, const char *key, const char *def, char *out, int size, const char *path)
{
    struct lookup l = { sect, key, out, size, 0 };
    char *text = read_file(path);
    if (size <= 0) return 0;
    if (text && sect && key) each_line(text, lookup_line, &l);
    if (!l.found) snprintf(out, size, "%s", def ? def : "");
    free(text);
    return (int)strlen(out);
}

struct names { char *out; unsigned size, used; };

static int name_line(const char *sect, const char *key, const char *val, const char *raw, void *ctx)
{
    struct names *n = ctx;
    size_t len = strlen(sect) + 1;
    if (!key && n->used + len + 1 <= n->size) {
        memcpy(n->out + n->used, sect, len);
        n->used += len;
    }
    return 0;
}

unsigned GetPrivateProfileSectionNames(char *out, unsigned size, const char *path)
{
    struct names n = { out, size, 0 };
    char *text = read_file(path);
    if (text) each_line(text, name_line, &n);
    free(text);
    if (size) out[n.used < size ? n.used : size - 1] = 0;
    return n.used;
}

struct writer { const char *sect, *key, *val; FILE *f; int in_sect, done, seen; };

static int write_line(const char *sect, const char *key, const char *val, const char *raw, void *ctx)
{
    struct writer *w = ctx;
    int here = !strcasecmp(sect, w->sect);
    if (w->in_sect && !here && !w->done && w->key && w->val) {   /* leaving the section: add the key */
        fprintf(w->f, "%s=%s\n", w->key, w->val);
        w->done = 1;
    }
    w->in_sect = here;
    if (here) w->seen = 1;
    if (here && !w->key) return 0;                               /* deleting the whole section */
    if (here && key && val && w->key && !strcasecmp(key, w->key)) {
        if (w->val && !w->done) fprintf(w->f, "%s=%s\n", w->key, w->val);
        w->done = 1;
        return 0;
    }
    fprintf(w->f, "%s\n", raw);
    return 0;
}

long WritePrivateProfileString(const char *sect, const char *key, const char *val, const char *path)
{
    struct writer w = { sect, key, val, NULL, 0, 0, 0 };
    char *text, *p;
    if (!sect) return 0;
    text = read_file(path);
    p = unix_path(path);
    w.f = fopen(p, "wb");
    free(p);
    if (!w.f) { free(text); return 0; }
    if (text) each_line(text, write_line, &w);
    if (!w.done && key && val) {
        if (!w.in_sect) fprintf(w.f, "[%s]\n", sect);
        fprintf(w.f, "%s=%s\n", key, val);
    }
    fclose(w.f);
    free(text);
    return 1;
}

/* Runs the named program with its arguments in the given folder, without waiting for it.
 * Returns more than 32 when it started, 2 (file not found) as Windows does when it cannot. */
int ShellExecute(void *hwnd, const char *op, const char *file, const char *params, const char *dir, int show)
{
    char *cmd, *prog = unix_path(file), *d = unix_path(dir), *full;
    pid_t pid;
    int status, found, in_dir;
    prog = trim(prog);
    in_dir = *prog != '/' && *d;
    full = malloc(strlen(prog) + strlen(d) + 2);
    sprintf(full, "%s%s%s", in_dir ? d : "", in_dir ? "/" : "", prog);
    found = access(full, X_OK) == 0;
    free(full);
    if (!found) { free(d); return 2; }
    cmd = malloc(strlen(prog) + (params ? strlen(params) : 0) + 8);
    sprintf(cmd, "%s%s %s", strchr(prog, '/') ? "" : "./", prog, params ? params : "");
    pid = fork();
    if (pid == 0) {
        if (fork() == 0) {
            if (*d && chdir(d) != 0) _exit(127);
            execl("/bin/sh", "sh", "-c", cmd, (char *)NULL);
            _exit(127);
        }
        _exit(0);
    }
    if (pid > 0) waitpid(pid, &status, 0);
    free(cmd);
    free(d);
    return pid > 0 ? 42 : 2;
}

/* There are no Windows windows here: no window is found. */
void *FindWindow(const char *cls, const char *name) { return NULL; }
void *FindWindowA(const char *cls, const char *name) { return NULL; }
