/* Stand-in for the user32.dll functions that EntryProtect (011_EntryProtect) and the RDP viewer (003) call, for Mono on Linux:
 * the small-icon size, and a window style word kept per window handle. */
#include <stdint.h>

#define SM_CXSMICON 49
#define SM_CYSMICON 50
#define MAX_WINDOWS 256

static struct { intptr_t hwnd; int index; int value; } words[MAX_WINDOWS];

int GetSystemMetrics(int index)
{
    return index == SM_CXSMICON || index == SM_CYSMICON ? 16 : 0;
}

int GetWindowLong(intptr_t hwnd, int index)
{
    for (int i = 0; i < MAX_WINDOWS; i++)
        if (words[i].hwnd == hwnd && words[i].index == index) return words[i].value;
    return 0;
}

int SetWindowLong(intptr_t hwnd, int index, int value)
{
    int free = -1;
    for (int i = 0; i < MAX_WINDOWS; i++)
    {
        if (words[i].hwnd == hwnd && words[i].index == index)
        {
            int old = words[i].value;
            words[i].value = value;
            return old;
        }
        if (free < 0 && words[i].hwnd == 0) free = i;
    }
    if (free >= 0)
    {
        words[free].hwnd = hwnd;
        words[free].index = index;
        words[free].value = value;
    }
    return 0;
}
