/*
 * Stand-in for the Windows user32.dll calls that Form1 makes (ShowWindow, GetForegroundWindow,
 * GetLastInputInfo, SetClipboardViewer, ChangeClipboardChain). Mono has no user32 on Linux, so
 * src/App.config maps user32.dll to this library. Plain answers: no foreground window, no input
 * information (idle time 0), no clipboard-viewer chain, ShowWindow succeeds.
 */
#include <stdint.h>

int ShowWindow(void *hWnd, int nCmdShow) { return 1; }

void *GetForegroundWindow(void) { return 0; }

int GetLastInputInfo(void *plii) { return 0; }

void *SetClipboardViewer(void *hWndNewViewer) { return 0; }

int ChangeClipboardChain(void *hWndRemove, void *hWndNewNext) { return 1; }
