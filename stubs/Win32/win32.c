/*
 * Stand-in for the few Windows API functions (kernel32, user32) that the program calls through
 * P/Invoke, which Mono on Linux does not have. Built as libkernel32.so and libuser32.so beside the
 * exe and the add-ins. GetPrivateProfileString really reads the INI file; the window functions
 * have no X11 counterpart here and report that nothing was done.
 */
#include <stdio.h>
#include <string.h>
#include <ctype.h>

static void trim(char *s)
{
    char *p = s, *e;
    while (*p && isspace((unsigned char)*p)) p++;
    memmove(s, p, strlen(p) + 1);
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
}

static int copy_out(const char *value, char *ret, int size)
{
    int n;
    if (size <= 0) return 0;
    n = (int)strlen(value);
    if (n > size - 1) n = size - 1;
    memcpy(ret, value, n);
    ret[n] = 0;
    return n;
}

/* Section and key match case-insensitively; the default is returned when either is missing. */
long GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    char line[4096], current[1024] = "";
    FILE *f = file ? fopen(file, "r") : NULL;
    if (f) {
        while (fgets(line, sizeof line, f)) {
            char *eq;
            trim(line);
            if (line[0] == '[') {
                char *end = strchr(line, ']');
                if (end) *end = 0;
                snprintf(current, sizeof current, "%s", line + 1);
                trim(current);
                continue;
            }
            if (line[0] == ';' || line[0] == '#' || !(eq = strchr(line, '='))) continue;
            *eq = 0;
            trim(line);
            if (section && key && strcasecmp(current, section) == 0 && strcasecmp(line, key) == 0) {
                char *value = eq + 1;
                trim(value);
                fclose(f);
                return copy_out(value, ret, size);
            }
        }
        fclose(f);
    }
    return copy_out(def ? def : "", ret, size);
}

/* No input tracking is available: the call fails, which the caller treats as no idle time. */
int GetLastInputInfo(void *plii) { return 0; }

int ReleaseCapture(void) { return 0; }
int SendMessage(void *hwnd, int msg, int wparam, int lparam) { return 0; }
int PostMessage(void *hwnd, unsigned msg, int wparam, int lparam) { return 0; }
int GetClassLong(void *hwnd, int index) { return 0; }
int SetClassLong(void *hwnd, int index, int value) { return 0; }
unsigned GetWindowLong(void *hwnd, int index) { return 0; }
unsigned SetWindowLong(void *hwnd, int index, unsigned value) { return 0; }
int SetParent(void *child, void *parent) { return 0; }
int ShowWindow(void *hwnd, short state) { return 0; }
int ShowWindowAsync(void *hwnd, int cmd) { return 0; }
int SetWindowPos(void *hwnd, int after, int x, int y, int cx, int cy, unsigned flags) { return 0; }
int HideCaret(void *hwnd) { return 0; }
int AnimateWindow(void *hwnd, int time, int flags) { return 0; }
