/* Stand-in for user32.dll under Mono on Linux (built as libuser32.so / libUser32.so): only the
 * entries the project imports. Mono's forms are no Win32 windows, so the window calls find
 * nothing to do and answer as Windows does then. */
#include <stdint.h>
#include <time.h>

typedef intptr_t HWND;

int GetClassLong(HWND hwnd, int index) { (void)hwnd; (void)index; return 0; }
int SetClassLong(HWND hwnd, int index, int value) { (void)hwnd; (void)index; (void)value; return 0; }
int ReleaseCapture(void) { return 1; } /* nothing holds the mouse capture */
int SendMessage(HWND hwnd, int msg, int wparam, int lparam) { (void)hwnd; (void)msg; (void)wparam; (void)lparam; return 0; }
HWND GetForegroundWindow(void) { return 0; }
int SetForegroundWindow(HWND hwnd) { (void)hwnd; return 0; }
int ShowWindowAsync(HWND hwnd, int cmd) { (void)hwnd; (void)cmd; return 0; }
int GetWindowThreadProcessId(HWND hwnd, uint32_t *pid) { (void)hwnd; (void)pid; return 0; }
int AttachThreadInput(int from, int to, int attach) { (void)from; (void)to; (void)attach; return 0; }

/* No input reaches this library: the last input is taken as the moment it was loaded, on the
 * clock of Environment.TickCount (milliseconds since boot). */
typedef struct { uint32_t cbSize, dwTime; } LASTINPUTINFO;

static uint32_t ticks(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)(ts.tv_sec * 1000ULL + ts.tv_nsec / 1000000);
}

static uint32_t loaded;
__attribute__((constructor)) static void on_load(void) { loaded = ticks(); }

int GetLastInputInfo(LASTINPUTINFO *info)
{
    if (!info || info->cbSize != sizeof *info) return 0;
    info->dwTime = loaded;
    return 1;
}
