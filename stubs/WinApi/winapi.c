/* Stand-in for the Windows API entry points that Mono lacks (kernel32, user32, gdi32).
   Built into libselnoren_winapi.so and mapped by <dllmap> in each program's .config.
   Each function answers as the Windows API does when it has nothing to do. */
#include <stdint.h>

/* kernel32: a process without a console window. */
void *GetConsoleWindow(void) { return 0; }
/* kernel32: there is no console to detach from; success. */
int FreeConsole(void) { return 1; }
/* user32: the window was not visible before (returns the previous visibility). */
int ShowWindow(void *hWnd, int nCmdShow) { return 0; }
/* user32: no window answers a broadcast; the result is 0. */
intptr_t SendMessage(intptr_t hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam) { return 0; }
/* gdi32: no font resource was added. */
int AddFontResourceW(const uint16_t *fileName) { return 0; }
/* user32: the same name gives the same message id in every process, in the range Windows gives
   registered messages (0xC000..0xFFFF). */
unsigned int RegisterWindowMessage(const char *name)
{
    unsigned int hash = 5381;
    while (name && *name)
        hash = hash * 33 + (unsigned char) *name++;
    return 0xC000 + hash % 0x4000;
}
/* user32: the message is posted; no window here takes it. */
int PostMessage(intptr_t hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam) { return 1; }
