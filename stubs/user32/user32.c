/*
 * Stand-in for the Windows user32 API that Velbenix calls (frmMain and its User32 class).
 * Mono loads this as libuser32.so for [DllImport("user32.dll")]. It works on the X display:
 * windows are X windows and their ids are the handles.
 */
#include <X11/Xlib.h>
#include <pthread.h>

#define WM_HOTKEY 0x0312

typedef int (*EnumWindowsProc)(int hWnd, int lParam);

typedef struct
{
    int left;
    int top;
    int right;
    int bottom;
} RECT;

typedef struct
{
    int hWnd;
    int id;
    int modifiers;
    int vk;
} HOTKEY;

static Display *display;
/* The key thread's own connection; the grabs are made on it, so it gets the key presses. */
static Display *keyDisplay;
/* One entry per key combination; hWnd is 0 once it is unregistered. */
static HOTKEY hotkeys[32];
static int hotkeyCount;

static Display *getDisplay(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

/* The X modifier mask for MOD_ALT 1, MOD_CONTROL 2, MOD_SHIFT 4 and MOD_WIN 8. */
static unsigned int modifierMask(int modifiers)
{
    return (modifiers & 1 ? Mod1Mask : 0) | (modifiers & 2 ? ControlMask : 0) |
        (modifiers & 4 ? ShiftMask : 0) | (modifiers & 8 ? Mod4Mask : 0);
}

/* The virtual keys of the letters and of Space are their X keysyms (XK_A..XK_Z, XK_space). */
static KeyCode keyCode(int vk)
{
    return XKeysymToKeycode(keyDisplay, (KeySym)vk);
}

/* Waits for the grabbed keys and posts WM_HOTKEY (wParam the id, lParam the modifiers in the low
   word and the key in the high word) to the window that registered each. Under Mono a window
   message reaches a form's WndProc from another thread as a ClientMessage to its handle's window
   with the atom _SWF_PostMessageAtom and (hwnd, message, wParam, lParam) in its first longs. */
static void *waitForKeys(void *unused)
{
    XEvent event;
    XClientMessageEvent message = { ClientMessage };
    int i;

    message.format = 32;
    message.message_type = XInternAtom(keyDisplay, "_SWF_PostMessageAtom", False);
    for (;;)
    {
        XNextEvent(keyDisplay, &event);
        if (event.type != KeyPress)
            continue;
        XLockDisplay(keyDisplay);
        for (i = 0; i < hotkeyCount; i++)
            if (hotkeys[i].hWnd && keyCode(hotkeys[i].vk) == event.xkey.keycode &&
                modifierMask(hotkeys[i].modifiers) == (event.xkey.state & (Mod1Mask | ControlMask | ShiftMask | Mod4Mask)))
            {
                message.window = (Window)hotkeys[i].hWnd;
                message.data.l[0] = hotkeys[i].hWnd;
                message.data.l[1] = WM_HOTKEY;
                message.data.l[2] = hotkeys[i].id;
                message.data.l[3] = hotkeys[i].vk << 16 | hotkeys[i].modifiers;
                XSendEvent(keyDisplay, message.window, False, NoEventMask, (XEvent *)&message);
                XFlush(keyDisplay);
            }
        XUnlockDisplay(keyDisplay);
    }
    return NULL;
}

/* Grabs the key on the root window and remembers who registered it; a combination registered
   again goes to the new window. The first call starts the key thread. */
int RegisterHotKey(int hWnd, int id, int modifiers, int vk)
{
    pthread_t thread;
    int i;

    if (keyDisplay == NULL)
    {
        keyDisplay = XOpenDisplay(NULL);
        if (keyDisplay == NULL || pthread_create(&thread, NULL, waitForKeys, NULL) != 0)
            return 0;
    }
    XLockDisplay(keyDisplay);
    for (i = 0; i < hotkeyCount && (hotkeys[i].modifiers != modifiers || hotkeys[i].vk != vk); i++)
        ;
    if (i < 32)
    {
        if (i == hotkeyCount)
            hotkeyCount++;
        hotkeys[i].hWnd = hWnd;
        hotkeys[i].id = id;
        hotkeys[i].modifiers = modifiers;
        hotkeys[i].vk = vk;
        XGrabKey(keyDisplay, keyCode(vk), modifierMask(modifiers), DefaultRootWindow(keyDisplay),
            False, GrabModeAsync, GrabModeAsync);
        XFlush(keyDisplay);
    }
    XUnlockDisplay(keyDisplay);
    return i < 32;
}

/* Ungrabs the key hWnd registered as id and forgets it. */
int UnregisterHotKey(int hWnd, int id)
{
    int i;

    if (keyDisplay == NULL)
        return 0;
    XLockDisplay(keyDisplay);
    for (i = 0; i < hotkeyCount && (hotkeys[i].hWnd != hWnd || hotkeys[i].id != id); i++)
        ;
    if (i < hotkeyCount)
    {
        hotkeys[i].hWnd = 0;
        XUngrabKey(keyDisplay, keyCode(hotkeys[i].vk), modifierMask(hotkeys[i].modifiers),
            DefaultRootWindow(keyDisplay));
        XFlush(keyDisplay);
    }
    XUnlockDisplay(keyDisplay);
    return i < hotkeyCount;
}

/* Calls callback for each child of parent, topmost first as Windows does (XQueryTree lists them
   bottom first), and, when recursive, for their descendants, until it returns 0. Returns 0 once
   the callback has stopped the walk. */
static int enumChildren(Display *d, Window parent, int recursive, EnumWindowsProc callback, int lParam)
{
    Window root, parentOut, *children = NULL;
    unsigned int count, i;
    int go = 1;

    if (!XQueryTree(d, parent, &root, &parentOut, &children, &count))
        return 1;
    for (i = count; i > 0 && go; i--)
    {
        go = callback((int)children[i - 1], lParam);
        if (go && recursive)
            go = enumChildren(d, children[i - 1], 1, callback, lParam);
    }
    if (children)
        XFree(children);
    return go;
}

int EnumWindows(EnumWindowsProc callback, int lParam)
{
    Display *d = getDisplay();
    if (d == NULL)
        return 0;
    enumChildren(d, DefaultRootWindow(d), 0, callback, lParam);
    return 1;
}

int EnumChildWindows(int hWndParent, EnumWindowsProc callback, int lParam)
{
    Display *d = getDisplay();
    if (d == NULL)
        return 0;
    enumChildren(d, (Window)hWndParent, 1, callback, lParam);
    return 1;
}

int IsWindowVisible(int hWnd)
{
    XWindowAttributes attributes;
    Display *d = getDisplay();
    if (d == NULL || !XGetWindowAttributes(d, (Window)hWnd, &attributes))
        return 0;
    return attributes.map_state == IsViewable;
}

/* The window's rectangle in root coordinates with its X border, as Windows' includes the frame;
   right and bottom are exclusive. */
int GetWindowRect(void *hWnd, RECT *rect)
{
    XWindowAttributes attributes;
    Window child;
    int x, y;
    Display *d = getDisplay();
    if (d == NULL || !XGetWindowAttributes(d, (Window)hWnd, &attributes))
        return 0;
    XTranslateCoordinates(d, (Window)hWnd, attributes.root, 0, 0, &x, &y, &child);
    rect->left = x - attributes.border_width;
    rect->top = y - attributes.border_width;
    rect->right = x + attributes.width + attributes.border_width;
    rect->bottom = y + attributes.height + attributes.border_width;
    return 1;
}

/* The focus window; while the focus follows the pointer (PointerRoot), the top-level window under
   the pointer, which then gets the keys, or its first child: under Mono a form's Handle is that
   child, its client window. */
void *GetForegroundWindow(void)
{
    Window focus, root, child, parent, *children = NULL;
    int revert, rootX, rootY, x, y;
    unsigned int mask, count;
    Display *d = getDisplay();
    if (d == NULL)
        return 0;
    XGetInputFocus(d, &focus, &revert);
    if (focus == PointerRoot && XQueryPointer(d, DefaultRootWindow(d), &root, &child, &rootX, &rootY, &x, &y, &mask))
    {
        focus = child;
        if (child && XQueryTree(d, child, &root, &parent, &children, &count) && count > 0)
            focus = children[0];
        if (children)
            XFree(children);
    }
    return (void *)focus;
}
