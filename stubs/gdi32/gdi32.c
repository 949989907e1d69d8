/*
 * Stand-in for the Windows display call gdi32 GetDeviceCaps, with which frmMain reads its screen
 * figures: answers from the X display of this process ($DISPLAY). Mono maps gdi32.dll to this
 * library through the dllmap in VVSDirectUI.dll.config; stubs.csproj builds it with gcc.
 */
typedef struct _XDisplay Display;
extern Display *XOpenDisplay(const char *name);
extern int XCloseDisplay(Display *display);
extern int XDefaultScreen(Display *display);
extern int XDisplayWidth(Display *display, int screen);
extern int XDisplayHeight(Display *display, int screen);
extern int XDisplayWidthMM(Display *display, int screen);
extern int XDisplayHeightMM(Display *display, int screen);

/* The device context is not used: every figure is the default screen's. */
int GetDeviceCaps(void *hdc, int index)
{
    Display *display = XOpenDisplay(0);
    int screen, value = 0;
    if (!display)
        return 0;
    screen = XDefaultScreen(display);
    switch (index)
    {
    case 8:   /* HORZRES */
    case 118: /* DESKTOPHORZRES */
        value = XDisplayWidth(display, screen);
        break;
    case 10:  /* VERTRES */
    case 117: /* DESKTOPVERTRES */
        value = XDisplayHeight(display, screen);
        break;
    case 88:  /* LOGPIXELSX: pixels per inch */
        if (XDisplayWidthMM(display, screen) > 0)
            value = (int)(XDisplayWidth(display, screen) * 25.4 / XDisplayWidthMM(display, screen) + 0.5);
        break;
    case 90:  /* LOGPIXELSY */
        if (XDisplayHeightMM(display, screen) > 0)
            value = (int)(XDisplayHeight(display, screen) * 25.4 / XDisplayHeightMM(display, screen) + 0.5);
        break;
    }
    XCloseDisplay(display);
    return value;
}
