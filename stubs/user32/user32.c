/*
 * Stand-in for Windows' user32.dll under Mono on X11: the four functions that FrmAddItem
 * calls, answered from the X server through Xlib. Mono loads it as libuser32.so.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11
 */
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

typedef struct { int X; int Y; } POINTAPI;

static Display *display;

static int IgnoreError(Display *d, XErrorEvent *e)
{
    /* a window may vanish between two calls */
    return 0;
}

static Display *GetDisplay(void)
{
    if (display == NULL)
    {
        display = XOpenDisplay(NULL);
        XSetErrorHandler(IgnoreError);
    }
    return display;
}

static int CopyOut(const char *value, char *lpString, int nMaxCount)
{
    int length = value == NULL ? 0 : (int)strlen(value);
    if (nMaxCount <= 0)
        return 0;
    if (length > nMaxCount - 1)
        length = nMaxCount - 1;
    if (length > 0)
        memcpy(lpString, value, length);
    lpString[length] = '\0';
    return length;
}

int GetCursorPos(POINTAPI *lpPoint)
{
    Display *d = GetDisplay();
    Window root, child;
    int winX, winY;
    unsigned int mask;
    if (d == NULL || !XQueryPointer(d, DefaultRootWindow(d), &root, &child,
                                    &lpPoint->X, &lpPoint->Y, &winX, &winY, &mask))
        return 0;
    return 1;
}

/* The deepest window under the point that has a name, else the deepest one; 0 over the bare root. */
int WindowFromPoint(int xPoint, int yPoint)
{
    Display *d = GetDisplay();
    Window root, window, child, deepest = 0, named = 0;
    int x, y;
    char *name;
    if (d == NULL)
        return 0;
    root = window = DefaultRootWindow(d);
    while (XTranslateCoordinates(d, root, window, xPoint, yPoint, &x, &y, &child) && child != None)
    {
        window = deepest = child;
        if (XFetchName(d, window, &name) && name != NULL)
        {
            named = window;
            XFree(name);
        }
    }
    return (int)(named != 0 ? named : deepest);
}

int GetWindowText(int hWnd, char *lpString, int nMaxCount)
{
    Display *d = GetDisplay();
    char *name = NULL;
    int length;
    if (d == NULL || hWnd == 0 || !XFetchName(d, (Window)hWnd, &name))
        name = NULL;
    length = CopyOut(name, lpString, nMaxCount);
    if (name != NULL)
        XFree(name);
    return length;
}

int GetClassName(int hWnd, char *lpString, int nMaxCount)
{
    Display *d = GetDisplay();
    XClassHint hint = { NULL, NULL };
    int length;
    if (d != NULL && hWnd != 0)
        XGetClassHint(d, (Window)hWnd, &hint);
    length = CopyOut(hint.res_class, lpString, nMaxCount);
    if (hint.res_name != NULL)
        XFree(hint.res_name);
    if (hint.res_class != NULL)
        XFree(hint.res_class);
    return length;
}
