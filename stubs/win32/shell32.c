/* Stand-in for shell32.dll under Mono on Linux (built as libshell32.so): ShellExecute starts an
 * executable file with its parameters (split at blanks) in the given folder; other files have
 * no associated program here. Results as on Windows: above 32 on success. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define SE_ERR_NOASSOC 31

static char *unix_path(const char *p)
{
    char *s = strdup(p ? p : ""), *c;
    for (c = s; *c; c++)
        if (*c == '\\') *c = '/';
    return s;
}

intptr_t ShellExecute(intptr_t hwnd, const char *op, const char *file, const char *params, const char *dir, int show)
{
    char *path = unix_path(file), *cwd = unix_path(dir);
    struct stat st;
    intptr_t rc = 33;
    pid_t pid;
    (void)hwnd; (void)show;
    if (stat(path, &st) != 0)
        rc = ERROR_FILE_NOT_FOUND;
    else if ((op && *op && strcasecmp(op, "open") != 0) || !S_ISREG(st.st_mode) || access(path, X_OK) != 0)
        rc = SE_ERR_NOASSOC;
    else if ((pid = fork()) < 0)
        rc = 0; /* out of resources */
    else if (pid == 0) {
        if (fork() == 0) { /* the grandchild runs on, so no zombie is left */
            if (*cwd && chdir(cwd) != 0) _exit(127);
            execl("/bin/sh", "sh", "-fc", "exec \"$0\" $1", path, params ? params : "", (char *)NULL);
        }
        _exit(0);
    } else
        waitpid(pid, NULL, 0);
    free(path);
    free(cwd);
    return rc;
}
