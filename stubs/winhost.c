/*
 * A plain stand-in for Windows, the host of this program: the calls that it makes into
 * user32.dll, dwmapi.dll and Magnification.dll, answered from the X display it runs on.
 * Built into libuser32.so, with libdwmapi.so and libMagnification.so as links to the same
 * library, which Mono loads in place of those DLLs. Windows itself is not rebuilt:
 *  - windows, titles, process ids, rectangles and placement are read from the X display; the
 *    foreground window is the top-level window that has the input focus (for Mono's forms, the
 *    client window, which is their Form.Handle);
 *  - hotkeys grab the key on the display and post WM_HOTKEY to the registering window;
 *  - the foreground win-event hook calls back on the thread that set it, when that thread next
 *    calls in here;
 *  - the magnifier is a renderer and is not rebuilt: its windows keep their colour effect and
 *    source rectangle, and each Magnification and dwmapi call writes one line to stderr.
 */
#define _GNU_SOURCE
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/Xatom.h>
#include <X11/XKBlib.h>
#include <X11/extensions/XRes.h>
#include <X11/keysym.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uintptr_t HWND;
typedef int BOOL;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;
typedef struct {
    unsigned int length, flags, showCmd;
    POINT ptMinPosition, ptMaxPosition;
    RECT rcNormalPosition;
} WINDOWPLACEMENT;
typedef struct { float transform[25]; } MAGCOLOREFFECT;
typedef void (*WINEVENTPROC)(HWND hook, unsigned int event, HWND hwnd, int idObject, int idChild,
                             unsigned int thread, unsigned int time);

#define WM_HOTKEY 0x0312
#define EVENT_SYSTEM_FOREGROUND 3
#define MAX_ITEMS 64

static pthread_mutex_t lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
static Display *dpy;

static struct { HWND hwnd; int index; long value; } longs[MAX_ITEMS * 4];
static int longCount;

static struct { HWND hwnd; int id, mods, vk; KeyCode code; unsigned int state; int pressed; } hotkeys[MAX_ITEMS];
static int hotkeyCount;
static Display *hotkeyDpy;
static pthread_t hotkeyThread;
static int hotkeyThreadStarted;

static struct { WINEVENTPROC proc; pthread_t thread; HWND last; int active; } hook;
static int inCallback;

static struct { HWND hwnd; RECT source; MAGCOLOREFFECT effect; } magnifiers[MAX_ITEMS];
static int magnifierCount;
static HWND nextMagnifier = 0x7f000001;

static XErrorHandler previousHandler;

/* A window that is gone by the time it is asked about is no error of the program's: errors on
 * this library's connections are passed over, the others go to the handler before this one. */
static int onError(Display *d, XErrorEvent *error)
{
    if (d == dpy || d == hotkeyDpy)
        return 0;
    return previousHandler ? previousHandler(d, error) : 0;
}

static Display *display(void)
{
    if (!dpy) {
        XInitThreads();
        dpy = XOpenDisplay(NULL);
        previousHandler = XSetErrorHandler(onError);
    }
    return dpy;
}

static int hasWMState(Window w)
{
    Atom type;
    int format;
    unsigned long count, after;
    unsigned char *data = NULL;
    XGetWindowProperty(display(), w, XInternAtom(display(), "WM_STATE", False), 0, 0, False, AnyPropertyType,
                       &type, &format, &count, &after, &data);
    if (data)
        XFree(data);
    return type != None;
}

/* The top-level window that holds the window: the child of the root, or under a window manager
 * the client window (the one with WM_STATE) inside the manager's frame. */
static Window toplevel(Window w)
{
    Window root, parent, *children = NULL;
    unsigned int count;
    while (w && XQueryTree(display(), w, &root, &parent, &children, &count)) {
        if (children)
            XFree(children);
        children = NULL;
        if (hasWMState(w) || parent == root || parent == 0)
            break;
        w = parent;
    }
    if (w && !hasWMState(w) && XQueryTree(display(), w, &root, &parent, &children, &count)) {
        for (unsigned int i = 0; i < count; i++)
            if (hasWMState(children[i]))
                w = children[i];
        if (children)
            XFree(children);
    }
    return w;
}

static long windowPid(Window w)
{
    Atom type;
    int format;
    unsigned long count, after;
    unsigned char *data = NULL;
    long pid = 0;
    Atom atom = XInternAtom(display(), "_NET_WM_PID", False);
    if (XGetWindowProperty(display(), toplevel(w), atom, 0, 1, False, XA_CARDINAL, &type, &format,
                           &count, &after, &data) == Success && data && count == 1)
        pid = *(long *)data;
    if (data)
        XFree(data);
    if (!pid) {
        /* A window without _NET_WM_PID (Mono's forms set none): the pid of its X client. */
        XResClientIdSpec spec = { toplevel(w), XRES_CLIENT_ID_PID_MASK };
        XResClientIdValue *values = NULL;
        long count = 0;
        if (XResQueryClientIds(display(), 1, &spec, &count, &values) == Success) {
            for (long i = 0; i < count && pid <= 0; i++)
                pid = XResGetClientPid(&values[i]);
            XResClientIdsDestroy(count, values);
        }
    }
    return pid > 0 ? pid : 0;
}

/* The handle of a top-level window: for this process's own (Mono) forms, their client window. */
static HWND handleOf(Window top)
{
    Window root, parent, *children = NULL;
    unsigned int count = 0;
    HWND handle = top;
    if (top && windowPid(top) == getpid() && XQueryTree(display(), top, &root, &parent, &children, &count) && count > 0)
        handle = children[0];
    if (children)
        XFree(children);
    return handle;
}

static HWND foreground(void)
{
    Window focus, root, child;
    int revert, rx, ry, wx, wy;
    unsigned int mask;
    XGetInputFocus(display(), &focus, &revert);
    if (focus == None || focus == PointerRoot) {
        if (!XQueryPointer(display(), DefaultRootWindow(display()), &root, &child, &rx, &ry, &wx, &wy, &mask))
            return 0;
        focus = child;
    }
    if (focus == None || focus == DefaultRootWindow(display()))
        return 0;
    return handleOf(toplevel(focus));
}

/* Delivers a foreground change to the hook, on the thread that set it. */
static void pump(void)
{
    HWND now;
    if (!hook.active || inCallback || !pthread_equal(hook.thread, pthread_self()))
        return;
    pthread_mutex_lock(&lock);
    now = foreground();
    pthread_mutex_unlock(&lock);
    if (now == hook.last)
        return;
    hook.last = now;
    inCallback = 1;
    hook.proc(1, EVENT_SYSTEM_FOREGROUND, now, 0, 0, 0, 0);
    inCallback = 0;
}

#define ENTER() pump(); pthread_mutex_lock(&lock)
#define LEAVE(value) do { pthread_mutex_unlock(&lock); return value; } while (0)

HWND GetForegroundWindow(void)
{
    HWND handle;
    ENTER();
    handle = foreground();
    LEAVE(handle);
}

BOOL SetForegroundWindow(HWND hwnd)
{
    XWindowAttributes attributes;
    ENTER();
    if (!hwnd || !XGetWindowAttributes(display(), hwnd, &attributes))
        LEAVE(0);
    XRaiseWindow(display(), toplevel(hwnd));
    if (attributes.map_state == IsViewable)
        XSetInputFocus(display(), hwnd, RevertToParent, CurrentTime);
    XSync(display(), False);
    LEAVE(1);
}

static BOOL rectOf(HWND hwnd, RECT *rect)
{
    XWindowAttributes attributes;
    Window child;
    int x, y;
    if (!hwnd || !XGetWindowAttributes(display(), hwnd, &attributes))
        return 0;
    XTranslateCoordinates(display(), hwnd, attributes.root, -attributes.border_width, -attributes.border_width, &x, &y, &child);
    rect->left = x;
    rect->top = y;
    rect->right = x + attributes.width + 2 * attributes.border_width;
    rect->bottom = y + attributes.height + 2 * attributes.border_width;
    return 1;
}

BOOL GetWindowRect(HWND hwnd, RECT *rect)
{
    BOOL ok;
    ENTER();
    ok = rectOf(hwnd, rect);
    LEAVE(ok);
}

static long *longSlot(HWND hwnd, int index)
{
    for (int i = 0; i < longCount; i++)
        if (longs[i].hwnd == hwnd && longs[i].index == index)
            return &longs[i].value;
    if (longCount == MAX_ITEMS * 4)
        return NULL;
    longs[longCount].hwnd = hwnd;
    longs[longCount].index = index;
    longs[longCount].value = 0;
    return &longs[longCount++].value;
}

int GetWindowLong(HWND hwnd, int index)
{
    long *slot;
    ENTER();
    slot = longSlot(hwnd, index);
    LEAVE(slot ? (int)*slot : 0);
}

int SetWindowLong(HWND hwnd, int index, int value)
{
    long *slot;
    int old = 0;
    ENTER();
    slot = longSlot(hwnd, index);
    if (slot) {
        old = (int)*slot;
        *slot = value;
    }
    LEAVE(old);
}

/* The title of the window's top-level window, as UTF-16. */
int GetWindowText(HWND hwnd, uint16_t *buffer, int max)
{
    XTextProperty property;
    char **list = NULL;
    int count = 0, length = 0;
    ENTER();
    if (max <= 0)
        LEAVE(0);
    buffer[0] = 0;
    if (!hwnd || !XGetWMName(display(), toplevel(hwnd), &property))
        LEAVE(0);
    if (Xutf8TextPropertyToTextList(display(), &property, &list, &count) == Success && count > 0) {
        const unsigned char *s = (const unsigned char *)list[0];
        while (*s && length < max - 1) {
            unsigned int c = *s++;
            if (c >= 0xc0) {
                int more = c >= 0xf0 ? 3 : c >= 0xe0 ? 2 : 1;
                c &= 0x3f >> more;
                while (more-- && (*s & 0xc0) == 0x80)
                    c = (c << 6) | (*s++ & 0x3f);
            }
            buffer[length++] = c > 0xffff ? '?' : (uint16_t)c;
        }
        buffer[length] = 0;
        XFreeStringList(list);
    }
    XFree(property.value);
    LEAVE(length);
}

unsigned int GetWindowThreadProcessId(HWND hwnd, unsigned int *pid)
{
    ENTER();
    *pid = hwnd ? (unsigned int)windowPid(hwnd) : 0;
    LEAVE(*pid ? *pid : 0);
}

BOOL IsWindowVisible(HWND hwnd)
{
    XWindowAttributes attributes;
    ENTER();
    LEAVE(hwnd && XGetWindowAttributes(display(), hwnd, &attributes) && attributes.map_state == IsViewable);
}

/* One monitor per X screen: the handle is the screen's number plus one. */
HWND MonitorFromWindow(HWND hwnd, unsigned int flags)
{
    XWindowAttributes attributes;
    ENTER();
    if (hwnd && XGetWindowAttributes(display(), hwnd, &attributes))
        LEAVE((HWND)XScreenNumberOfScreen(attributes.screen) + 1);
    LEAVE(flags ? (HWND)DefaultScreen(display()) + 1 : 0);
}

BOOL GetWindowPlacement(HWND hwnd, WINDOWPLACEMENT *placement)
{
    XWindowAttributes attributes;
    RECT rect;
    ENTER();
    if (!rectOf(hwnd, &rect) || !XGetWindowAttributes(display(), toplevel(hwnd), &attributes))
        LEAVE(0);
    placement->flags = 0;
    placement->showCmd = attributes.map_state == IsViewable ? 1 : 2;
    placement->rcNormalPosition = rect;
    LEAVE(1);
}

static unsigned int xState(int mods)
{
    return (mods & 1 ? Mod1Mask : 0) | (mods & 2 ? ControlMask : 0) | (mods & 4 ? ShiftMask : 0) | (mods & 8 ? Mod4Mask : 0);
}

static KeySym keysymOf(int vk)
{
    if (vk >= 0x70 && vk <= 0x87)
        return XK_F1 + (vk - 0x70);
    if (vk >= 'A' && vk <= 'Z')
        return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9')
        return XK_0 + (vk - '0');
    switch (vk) {
    case 0x21: return XK_Prior;
    case 0x22: return XK_Next;
    case 0x23: return XK_End;
    case 0x24: return XK_Home;
    case 0x25: return XK_Left;
    case 0x26: return XK_Up;
    case 0x27: return XK_Right;
    case 0x28: return XK_Down;
    case 0x2d: return XK_Insert;
    case 0x2e: return XK_Delete;
    }
    return NoSymbol;
}

/* The grab of a hotkey, with and without Caps Lock and Num Lock. */
static void grab(int i, int on)
{
    unsigned int extra[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
    for (int e = 0; e < 4; e++) {
        if (on)
            XGrabKey(hotkeyDpy, hotkeys[i].code, hotkeys[i].state | extra[e], DefaultRootWindow(hotkeyDpy), False, GrabModeAsync, GrabModeAsync);
        else
            XUngrabKey(hotkeyDpy, hotkeys[i].code, hotkeys[i].state | extra[e], DefaultRootWindow(hotkeyDpy));
    }
    XFlush(hotkeyDpy);
}

/* Reads the grabbed keys and posts WM_HOTKEY to the registering window, the way Mono's
 * message loop takes a posted message. */
static void *hotkeyLoop(void *unused)
{
    Atom postMessage = XInternAtom(hotkeyDpy, "_SWF_PostMessageAtom", False);
    for (;;) {
        XEvent event;
        /* Waits in poll rather than in Xlib, which must not be left waiting when the program
         * ends. */
        if (!XPending(hotkeyDpy)) {
            struct pollfd ready = { ConnectionNumber(hotkeyDpy), POLLIN, 0 };
            poll(&ready, 1, 100);
            continue;
        }
        XNextEvent(hotkeyDpy, &event);
        if (event.type != KeyPress && event.type != KeyRelease)
            continue;
        pthread_mutex_lock(&lock);
        for (int i = 0; i < hotkeyCount; i++) {
            unsigned int state = event.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
            if (hotkeys[i].code != event.xkey.keycode)
                continue;
            /* The modifiers may be let go first: a release of the key ends the press. */
            if (event.type == KeyRelease) {
                hotkeys[i].pressed = 0;
                continue;
            }
            if (hotkeys[i].state != state)
                continue;
            if (hotkeys[i].pressed && (hotkeys[i].mods & 0x4000))
                continue;
            hotkeys[i].pressed = 1;
            XEvent message;
            memset(&message, 0, sizeof(message));
            message.xclient.type = ClientMessage;
            message.xclient.window = hotkeys[i].hwnd;
            message.xclient.message_type = postMessage;
            message.xclient.format = 32;
            message.xclient.data.l[0] = hotkeys[i].hwnd;
            message.xclient.data.l[1] = WM_HOTKEY;
            message.xclient.data.l[2] = hotkeys[i].id;
            message.xclient.data.l[3] = (hotkeys[i].mods & 0xf) | (hotkeys[i].vk << 16);
            XSendEvent(hotkeyDpy, hotkeys[i].hwnd, False, 0, &message);
            XFlush(hotkeyDpy);
        }
        pthread_mutex_unlock(&lock);
    }
    return unused;
}

BOOL RegisterHotKey(HWND hwnd, int id, int mods, int vk)
{
    KeySym keysym = keysymOf(vk);
    ENTER();
    if (!display() || keysym == NoSymbol || hotkeyCount == MAX_ITEMS)
        LEAVE(0);
    for (int i = 0; i < hotkeyCount; i++)
        if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id)
            LEAVE(0);
    if (!hotkeyDpy) {
        hotkeyDpy = XOpenDisplay(NULL);
        XkbSetDetectableAutoRepeat(hotkeyDpy, True, NULL);
    }
    KeyCode code = XKeysymToKeycode(hotkeyDpy, keysym);
    unsigned int state = xState(mods);
    for (int i = 0; i < hotkeyCount; i++)
        if (hotkeys[i].code == code && hotkeys[i].state == state)
            LEAVE(0);
    hotkeys[hotkeyCount].hwnd = hwnd;
    hotkeys[hotkeyCount].id = id;
    hotkeys[hotkeyCount].mods = mods;
    hotkeys[hotkeyCount].vk = vk;
    hotkeys[hotkeyCount].code = code;
    hotkeys[hotkeyCount].state = state;
    hotkeys[hotkeyCount].pressed = 0;
    grab(hotkeyCount++, 1);
    if (!hotkeyThreadStarted) {
        hotkeyThreadStarted = 1;
        pthread_create(&hotkeyThread, NULL, hotkeyLoop, NULL);
    }
    LEAVE(1);
}

BOOL UnregisterHotKey(HWND hwnd, int id)
{
    ENTER();
    for (int i = 0; i < hotkeyCount; i++) {
        if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
            grab(i, 0);
            hotkeys[i] = hotkeys[--hotkeyCount];
            LEAVE(1);
        }
    }
    LEAVE(0);
}

HWND SetWinEventHook(unsigned int min, unsigned int max, void *module, WINEVENTPROC proc,
                     unsigned int pid, unsigned int thread, unsigned int flags)
{
    if (min > EVENT_SYSTEM_FOREGROUND || max < EVENT_SYSTEM_FOREGROUND || !proc)
        return 0;
    pthread_mutex_lock(&lock);
    hook.proc = proc;
    hook.thread = pthread_self();
    hook.last = display() ? foreground() : 0;
    hook.active = 1;
    pthread_mutex_unlock(&lock);
    return 1;
}

BOOL UnhookWinEvent(HWND handle)
{
    BOOL was = hook.active && handle == 1;
    hook.active = 0;
    return was;
}

BOOL DestroyIcon(HWND icon)
{
    return icon != 0;
}

BOOL InvalidateRect(HWND hwnd, const RECT *rect, BOOL erase)
{
    ENTER();
    LEAVE(hwnd != 0);
}

static int magnifier(HWND hwnd)
{
    for (int i = 0; i < magnifierCount; i++)
        if (magnifiers[i].hwnd == hwnd)
            return i;
    return -1;
}

/* Only the magnifier window class is made here: a handle that keeps its effect and source. */
HWND CreateWindowEx(int exStyle, const uint16_t *className, const uint16_t *name, int style, int x, int y,
                    int width, int height, HWND parent, HWND menu, HWND instance, void *param)
{
    const char *magnifierClass = "Magnifier";
    int i = 0;
    ENTER();
    while (className && magnifierClass[i] && className[i] == (uint16_t)magnifierClass[i])
        i++;
    if (!className || magnifierClass[i] || className[i] || magnifierCount == MAX_ITEMS)
        LEAVE(0);
    memset(&magnifiers[magnifierCount], 0, sizeof(magnifiers[0]));
    magnifiers[magnifierCount].hwnd = nextMagnifier++;
    for (i = 0; i < 25; i += 6)
        magnifiers[magnifierCount].effect.transform[i] = 1;
    fprintf(stderr, "CreateWindowEx Magnifier hwnd=0x%lx parent=0x%lx %dx%d\n", (unsigned long)magnifiers[magnifierCount].hwnd, (unsigned long)parent, width, height);
    LEAVE(magnifiers[magnifierCount++].hwnd);
}

BOOL SetWindowPos(HWND hwnd, HWND after, int x, int y, int cx, int cy, int flags)
{
    ENTER();
    if (magnifier(hwnd) >= 0)
        LEAVE(1);
    if (!hwnd)
        LEAVE(0);
    XMoveResizeWindow(display(), hwnd, x, y, cx > 0 ? cx : 1, cy > 0 ? cy : 1);
    XFlush(display());
    LEAVE(1);
}

BOOL MagInitialize(void)
{
    ENTER();
    fprintf(stderr, "MagInitialize\n");
    LEAVE(1);
}

BOOL MagUninitialize(void)
{
    ENTER();
    fprintf(stderr, "MagUninitialize\n");
    magnifierCount = 0;
    LEAVE(1);
}

BOOL MagSetColorEffect(HWND hwnd, MAGCOLOREFFECT *effect)
{
    int i;
    ENTER();
    i = magnifier(hwnd);
    fprintf(stderr, "MagSetColorEffect hwnd=0x%lx matrix=", (unsigned long)hwnd);
    for (int j = 0; j < 25; j++)
        fprintf(stderr, "%s%.2f", j ? (j % 5 ? "," : " | ") : "", effect->transform[j]);
    fprintf(stderr, "%s\n", i < 0 ? " (no such magnifier)" : "");
    if (i >= 0)
        magnifiers[i].effect = *effect;
    LEAVE(i >= 0);
}

BOOL MagSetWindowSource(HWND hwnd, RECT rect)
{
    int i;
    ENTER();
    i = magnifier(hwnd);
    if (i < 0)
        LEAVE(0);
    if (memcmp(&magnifiers[i].source, &rect, sizeof(rect)) != 0)
        fprintf(stderr, "MagSetWindowSource hwnd=0x%lx rect=%d,%d,%d,%d\n", (unsigned long)hwnd, rect.left, rect.top, rect.right, rect.bottom);
    magnifiers[i].source = rect;
    LEAVE(1);
}

/* The frame bounds (attribute 9): the window's rectangle without its border. */
int DwmGetWindowAttribute(HWND hwnd, unsigned int attribute, RECT *rect, int size)
{
    XWindowAttributes attributes;
    ENTER();
    if (attribute != 9 || size < (int)sizeof(RECT) || !rectOf(hwnd, rect) || !XGetWindowAttributes(display(), hwnd, &attributes)) {
        fprintf(stderr, "DwmGetWindowAttribute hwnd=0x%lx attribute=%u failed\n", (unsigned long)hwnd, attribute);
        LEAVE(0x80070057);
    }
    rect->left += attributes.border_width;
    rect->top += attributes.border_width;
    rect->right -= attributes.border_width;
    rect->bottom -= attributes.border_width;
    fprintf(stderr, "DwmGetWindowAttribute hwnd=0x%lx frame=%d,%d,%d,%d\n", (unsigned long)hwnd, rect->left, rect->top, rect->right, rect->bottom);
    LEAVE(0);
}
