/* Stand-in for the Windows API functions the program imports from user32.dll, which Mono does not
 * have. Built into libuser32.so beside the program. There is no window DC here: GetWindowDC returns
 * 0, so the title-bar indicator is skipped. Device notifications are accepted and never sent. */
#include <stdint.h>

typedef intptr_t HANDLE;

HANDLE GetWindowDC(HANDLE hWnd) { return 0; }
int ReleaseDC(HANDLE hWnd, HANDLE hDC) { return 0; }
int PostMessage(HANDLE hWnd, unsigned int msg, int wParam, int lParam) { return 0; }
HANDLE RegisterDeviceNotification(HANDLE recipient, HANDLE filter, int flags) { return 1; }
int UnregisterDeviceNotification(HANDLE handle) { return 1; }
int GetScrollPos(HANDLE hWnd, int bar) { return 0; }
int GetScrollRange(HANDLE hWnd, int bar, int *min, int *max) { *min = 0; *max = 0; return 1; }
HANDLE GetForegroundWindow(void) { return 0; }
int GetWindowThreadProcessId(HANDLE handle, int *processId) { *processId = 0; return 0; }
