/* Stand-in for the two user32 calls of BrirorenVComService's Windows.cs (FindWindow, ShowWindow);
   not part of the product. Linux has no console window: the console window class is found as one
   pseudo window whose shown/hidden state is kept here. */
#include <string.h>

static int shown = 1;

void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    return lpClassName && strcmp(lpClassName, "ConsoleWindowClass") == 0 ? (void *)1 : 0;
}

int ShowWindow(void *hWnd, unsigned int nCmdShow)
{
    int was = shown;
    if (hWnd != (void *)1)
        return 0;
    shown = nCmdShow != 0;
    return was;
}
