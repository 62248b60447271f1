/*
 * Stand-in for the four user32.dll calls the tracker makes (GetForegroundWindow,
 * GetWindowThreadProcessId, GetWindowText, GetLastInputInfo), which Mono on Linux does not have.
 * They are answered from the X display: the active window (or the focused one), its _NET_WM_PID,
 * its name, and the MIT-SCREEN-SAVER idle time. A window without _NET_WM_PID gets the process id of
 * the X client that made it from the X-Resource extension. The build compiles it to libuser32.so beside
 * BellaLia.exe, where Mono finds it for "user32.dll".
 */
#include <stdint.h>
#include <string.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/extensions/scrnsaver.h>
#include <X11/extensions/XRes.h>

typedef struct { uint32_t cbSize; uint32_t dwTime; } LASTINPUTINFO;

static Display *display;

/* A window that closed between two calls must not end the program. */
static int ignore_x_error(Display *d, XErrorEvent *e) { (void)d; (void)e; return 0; }

static Display *open_display(void)
{
    if (!display) {
        display = XOpenDisplay(NULL);
        if (display) XSetErrorHandler(ignore_x_error);
    }
    return display;
}

static int window_property(Window w, const char *name, Atom type, unsigned char **data, unsigned long *count)
{
    Atom actual; int format; unsigned long after;
    *data = NULL;
    if (XGetWindowProperty(display, w, XInternAtom(display, name, False), 0, 1024, False, type,
                           &actual, &format, count, &after, data) != Success || !*data || !*count) {
        if (*data) XFree(*data);
        *data = NULL;
        return 0;
    }
    return format;
}

/* The top-level window that holds w: the first with a _NET_WM_PID or a name, going up. */
static Window client_window(Window w)
{
    while (w) {
        unsigned char *data; unsigned long count; char *name = NULL;
        if (window_property(w, "_NET_WM_PID", XA_CARDINAL, &data, &count)) { XFree(data); return w; }
        if (XFetchName(display, w, &name) && name) { XFree(name); return w; }
        Window root, parent, *children = NULL; unsigned int n;
        if (!XQueryTree(display, w, &root, &parent, &children, &n)) return 0;
        if (children) XFree(children);
        if (parent == root) return w;
        w = parent;
    }
    return 0;
}

void *GetForegroundWindow(void)
{
    if (!open_display()) return 0;
    unsigned char *data; unsigned long count; Window w = 0;
    if (window_property(DefaultRootWindow(display), "_NET_ACTIVE_WINDOW", XA_WINDOW, &data, &count)) {
        w = *(Window *)data;
        XFree(data);
    }
    if (!w) {
        int revert;
        XGetInputFocus(display, &w, &revert);
        if (w == None) return 0;
        if (w == PointerRoot) {
            /* No window holds the focus (no window manager): the top-most shown window is in front. */
            Window root, parent, *children = NULL; unsigned int n;
            w = 0;
            if (XQueryTree(display, DefaultRootWindow(display), &root, &parent, &children, &n)) {
                for (int i = (int)n - 1; i >= 0 && !w; i--) {
                    XWindowAttributes attributes;
                    if (XGetWindowAttributes(display, children[i], &attributes)
                        && attributes.map_state == IsViewable && !attributes.override_redirect) w = children[i];
                }
                if (children) XFree(children);
            }
            if (!w) return 0;
        }
    }
    return (void *)(uintptr_t)client_window(w);
}

uint32_t GetWindowThreadProcessId(void *hwnd, uint32_t *process_id)
{
    uint32_t pid = 0;
    unsigned char *data; unsigned long count;
    if (hwnd && open_display() && window_property((Window)(uintptr_t)hwnd, "_NET_WM_PID", XA_CARDINAL, &data, &count)) {
        pid = (uint32_t)*(unsigned long *)data;
        XFree(data);
    }
    if (!pid && hwnd && display) {
        XResClientIdSpec spec = { (XID)(uintptr_t)hwnd, XRES_CLIENT_ID_PID_MASK };
        long count_ids = 0; XResClientIdValue *ids = NULL;
        if (XResQueryClientIds(display, 1, &spec, &count_ids, &ids) == Success) {
            for (long i = 0; i < count_ids && !pid; i++) {
                if (XResGetClientIdType(&ids[i]) == XRES_CLIENT_ID_PID) pid = (uint32_t)XResGetClientPid(&ids[i]);
            }
            XResClientIdsDestroy(count_ids, ids);
        }
    }
    if (process_id) *process_id = pid;
    return pid;
}

/* Writes the window's name as UTF-16, as the Unicode form of the call does. */
int GetWindowText(void *hwnd, uint16_t *text, int max_count)
{
    if (!text || max_count <= 0) return 0;
    text[0] = 0;
    if (!hwnd || !open_display()) return 0;
    Window w = (Window)(uintptr_t)hwnd;
    unsigned char *data = NULL; unsigned long count = 0;
    char *name = NULL;
    const unsigned char *utf8;
    if (window_property(w, "_NET_WM_NAME", XInternAtom(display, "UTF8_STRING", False), &data, &count)) utf8 = data;
    else if (XFetchName(display, w, &name) && name) utf8 = (const unsigned char *)name;
    else return 0;

    int length = 0;
    for (const unsigned char *p = utf8; *p && length < max_count - 1;) {
        uint32_t c;
        if (*p < 0x80) c = *p++;
        else if ((*p & 0xE0) == 0xC0 && p[1]) { c = ((p[0] & 0x1F) << 6) | (p[1] & 0x3F); p += 2; }
        else if ((*p & 0xF0) == 0xE0 && p[1] && p[2]) { c = ((p[0] & 0x0F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else { c = '?'; p++; while ((*p & 0xC0) == 0x80) p++; }
        text[length++] = (uint16_t)c;
    }
    text[length] = 0;
    if (data) XFree(data);
    if (name) XFree(name);
    return length;
}

/* dwTime is the tick count (milliseconds of the monotonic clock) at the last input. */
int GetLastInputInfo(LASTINPUTINFO *info)
{
    if (!info || !open_display()) return 0;
    int event_base, error_base;
    if (!XScreenSaverQueryExtension(display, &event_base, &error_base)) return 0;
    XScreenSaverInfo *saver = XScreenSaverAllocInfo();
    if (!saver) return 0;
    int ok = XScreenSaverQueryInfo(display, DefaultRootWindow(display), saver);
    unsigned long idle = saver->idle;
    XFree(saver);
    if (!ok) return 0;
    /* The clock Mono's Environment.TickCount reads, so dwTime is never later than the tick count. */
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC_COARSE, &now);
    uint32_t ticks = (uint32_t)((uint64_t)now.tv_sec * 1000 + now.tv_nsec / 1000000);
    info->dwTime = ticks - (uint32_t)idle;
    return 1;
}
