/*
 * Stand-in for user32.dll's FlashWindowEx as 013_VeldaLor calls it (Util/W32Adapter.cs, from
 * RBasicForm's Load: flash the dialog's taskbar button until it comes to the foreground).
 * There is no taskbar here, so nothing flashes; like the real call, it returns whether the window
 * was active before (it never is taken to be). Built by 013_VeldaLor/VeldaLor.csproj with gcc into
 * libuser32.so, which Mono loads for a DllImport of "user32.dll".
 */
#include <stdint.h>

typedef struct {
	uint32_t cbSize;
	void *hwnd;
	int32_t dwFlags;
	int32_t uCount;
	uint32_t dwTimeout;
} FLASHWINFO;

int32_t FlashWindowEx(FLASHWINFO *info)
{
	(void)info;
	return 0;
}
