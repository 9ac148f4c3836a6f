/*
 * Stand-in for the Windows user32 API that Velbenix calls (frmMain and its User32 class).
 * Mono loads this as libuser32.so for [DllImport("user32.dll")]. It works on the X display:
 * windows are X windows and their ids are the handles.
 */
#include <X11/Xlib.h>

typedef int (*EnumWindowsProc)(int hWnd, int lParam);

typedef struct
{
    int left;
    int top;
    int right;
    int bottom;
} RECT;

static Display *display;

static Display *getDisplay(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

/* Nothing here delivers the keys: WM_HOTKEY reaches the host as a window message. */
int RegisterHotKey(int hWnd, int id, int modifiers, int vk)
{
    return 1;
}

int UnregisterHotKey(int hWnd, int id)
{
    return 1;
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

/* The window's rectangle in root coordinates; right and bottom are exclusive. */
int GetWindowRect(void *hWnd, RECT *rect)
{
    XWindowAttributes attributes;
    Window child;
    int x, y;
    Display *d = getDisplay();
    if (d == NULL || !XGetWindowAttributes(d, (Window)hWnd, &attributes))
        return 0;
    XTranslateCoordinates(d, (Window)hWnd, attributes.root, 0, 0, &x, &y, &child);
    rect->left = x;
    rect->top = y;
    rect->right = x + attributes.width;
    rect->bottom = y + attributes.height;
    return 1;
}

/* The focus window; while the focus follows the pointer (PointerRoot), the top-level window under
   the pointer, which then gets the keys. */
void *GetForegroundWindow(void)
{
    Window focus, root, child;
    int revert, rootX, rootY, x, y;
    unsigned int mask;
    Display *d = getDisplay();
    if (d == NULL)
        return 0;
    XGetInputFocus(d, &focus, &revert);
    if (focus == PointerRoot && XQueryPointer(d, DefaultRootWindow(d), &root, &child, &rootX, &rootY, &x, &y, &mask))
        focus = child;
    return (void *)focus;
}
