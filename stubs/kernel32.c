/* Stand-in for the two kernel32.dll functions that EntryProtect (011_EntryProtect) calls, for Mono on Linux:
 * GetModuleHandle finds a module only while it is loaded into the process ("x.dll" is looked up as libx.so),
 * GetProcAddress finds a module's function by ordinal through the module's ordinal table. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define ERROR_MOD_NOT_FOUND 126
#define ERROR_PROC_NOT_FOUND 127

struct ordinal_export { int ordinal; void *function; };

void *GetModuleHandle(const char *name)
{
    char base[256], lib[300];
    size_t n = 0;
    /* Mono may hand the name as UTF-16: keep the low bytes */
    int wide = name && name[0] && !name[1];
    for (const char *p = name; p && *p && n < sizeof base - 1; p += wide ? 2 : 1) base[n++] = *p;
    base[n] = 0;
    if (n > 4 && strcasecmp(base + n - 4, ".dll") == 0) base[n - 4] = 0;
    snprintf(lib, sizeof lib, "lib%s.so", base);
    void *handle = dlopen(lib, RTLD_LAZY | RTLD_NOLOAD);
    if (!handle) { errno = ERROR_MOD_NOT_FOUND; return NULL; }
    dlclose(handle); /* NOLOAD took a reference; the module stays loaded by its owner */
    return handle;
}

void *GetProcAddress(void *module, intptr_t ordinal)
{
    const struct ordinal_export *table = module ? dlsym(module, "ordinal_exports") : NULL;
    for (; table && table->function; table++)
        if (table->ordinal == ordinal) return table->function;
    errno = ERROR_PROC_NOT_FOUND;
    return NULL;
}
