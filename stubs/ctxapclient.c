/* Stand-in for the anti-keylogging module (ctxapclient64.dll / ctxapclient32.dll) that the protection service
 * loads into a process; built as libctxapclient64.so. It keeps the service's state in this process and exports
 * its functions by the ordinals EntryProtect (011_EntryProtect) uses. It holds no validation key: no call is refused
 * with ERROR_ACCESS_DENIED. EPStubQuery reads the state back for tests. */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_INVALID_PARAMETER 87
#define ERROR_NOT_FOUND 1168
#define ERROR_NOT_ENOUGH_MEMORY 8
#define MAX_ENTRIES 64
#define TEXT 260

typedef uint16_t wchar16;

#define FLAG_ALLOW_LOW_LEVEL_KEYBOARD_HOOK 0x1
#define FLAG_ALLOW_SCREEN_CAPTURE 0x4

#define EP_PROPERTY_ICON 0
#define EP_PROPERTY_API_KEY 4
#define EP_PROPERTY_NO_SWDA 5

static int enabled, scrambler, no_screenshots, no_snapshots, logging, no_swda;
static intptr_t icon;
static char api_key[TEXT];

static struct module_entry { char name[TEXT], publisher[TEXT]; unsigned flags; } modules[MAX_ENTRIES];
static struct app_entry { char name[TEXT], path[TEXT], publisher[TEXT], file_min[TEXT], file_max[TEXT], container[TEXT]; } apps[MAX_ENTRIES];
static struct policy_entry { char container[TEXT]; uint64_t policies; } policies[MAX_ENTRIES];

static int fail(int error) { errno = error; return 0; }

/* UTF-16 to a plain string (the names the tests use are ASCII; other characters are kept as '?') */
static void narrow(char *out, const wchar16 *in)
{
    size_t n = 0;
    for (; in && in[n] && n < TEXT - 1; n++) out[n] = in[n] < 128 ? (char)in[n] : '?';
    out[n] = 0;
}

int EPProtect(int enable, int show_scrambler) { enabled = enable != 0; scrambler = show_scrambler != 0; return 1; }
int EPEnable(int enable) { enabled = enable != 0; return 1; }
int EPIsEnabled(void) { return enabled; }
int EPShowScrambler(int show) { scrambler = show != 0; return 1; }
int EPDisableScreenshots(int screenshots, int snapshots) { no_screenshots = screenshots != 0; no_snapshots = snapshots != 0; return 1; }
int EPStartLogging(void) { logging = 1; return 1; }
int EPStopLogging(void) { if (!logging) return fail(ERROR_NOT_FOUND); logging = 0; return 1; }

int EPGetVersion(wchar16 *version, int length)
{
    static const char text[] = "7.1.0.0";
    int n = 0;
    if (!version || length <= 0) return fail(ERROR_INVALID_PARAMETER);
    for (; text[n] && n < length - 1; n++) version[n] = (wchar16)text[n];
    version[n] = 0;
    return n;
}

int EPSetProperty(unsigned id, intptr_t data)
{
    switch (id)
    {
    case EP_PROPERTY_ICON: icon = data; return 1;
    case EP_PROPERTY_API_KEY:
        if (data) { strncpy(api_key, (const char *)data, TEXT - 1); api_key[TEXT - 1] = 0; }
        else api_key[0] = 0;
        return 1;
    case EP_PROPERTY_NO_SWDA: no_swda = data != 0; return 1;
    default: return fail(ERROR_INVALID_PARAMETER);
    }
}

static struct module_entry *find_module(const char *name, const char *publisher)
{
    for (int i = 0; i < MAX_ENTRIES; i++)
        if (modules[i].name[0] && strcasecmp(modules[i].name, name) == 0 && strcasecmp(modules[i].publisher, publisher) == 0)
            return &modules[i];
    return NULL;
}

int EPSetModuleFlagW(unsigned flag, const wchar16 *module, const wchar16 *publisher)
{
    char name[TEXT], pub[TEXT];
    narrow(name, module);
    narrow(pub, publisher);
    if (!name[0] || !flag || (flag & ~(FLAG_ALLOW_LOW_LEVEL_KEYBOARD_HOOK | FLAG_ALLOW_SCREEN_CAPTURE))) return fail(ERROR_INVALID_PARAMETER);
    struct module_entry *entry = find_module(name, pub);
    for (int i = 0; !entry && i < MAX_ENTRIES; i++)
        if (!modules[i].name[0]) { entry = &modules[i]; strcpy(entry->name, name); strcpy(entry->publisher, pub); entry->flags = 0; }
    if (!entry) return fail(ERROR_NOT_ENOUGH_MEMORY);
    entry->flags |= flag;
    return 1;
}

int EPUnsetModuleFlagW(unsigned flag, const wchar16 *module, const wchar16 *publisher)
{
    char name[TEXT], pub[TEXT];
    narrow(name, module);
    narrow(pub, publisher);
    if (!name[0]) return fail(ERROR_INVALID_PARAMETER);
    struct module_entry *entry = find_module(name, pub);
    if (!entry || !(entry->flags & flag)) return fail(ERROR_NOT_FOUND);
    entry->flags &= ~flag;
    if (!entry->flags) entry->name[0] = 0;
    return 1;
}

static struct policy_entry *find_policy(const char *container)
{
    for (int i = 0; i < MAX_ENTRIES; i++)
        if (policies[i].container[0] && strcasecmp(policies[i].container, container) == 0) return &policies[i];
    return NULL;
}

int EPSetLocalAPPPolicy(const wchar16 *container_id, uint64_t value)
{
    char container[TEXT];
    narrow(container, container_id);
    if (!container[0]) return fail(ERROR_INVALID_PARAMETER);
    struct policy_entry *entry = find_policy(container);
    for (int i = 0; !entry && i < MAX_ENTRIES; i++)
        if (!policies[i].container[0]) { entry = &policies[i]; strcpy(entry->container, container); entry->policies = 0; }
    if (!entry) return fail(ERROR_NOT_ENOUGH_MEMORY);
    entry->policies |= value;
    return 1;
}

int EPUnsetLocalAPPPolicy(const wchar16 *container_id, uint64_t value)
{
    char container[TEXT];
    narrow(container, container_id);
    struct policy_entry *entry = find_policy(container);
    if (!entry) return fail(ERROR_NOT_FOUND);
    entry->policies &= ~value;
    if (!entry->policies) entry->container[0] = 0;
    return 1;
}

int EPClearLocalAPPPolicies(void) { memset(policies, 0, sizeof policies); return 1; }

static struct app_entry *find_app(const char *name)
{
    for (int i = 0; i < MAX_ENTRIES; i++)
        if (apps[i].name[0] && strcasecmp(apps[i].name, name) == 0) return &apps[i];
    return NULL;
}

int EPSetLocalAPPInfo(const wchar16 *name, const wchar16 *path, const wchar16 *publisher, const wchar16 *file_min, const wchar16 *file_max, const wchar16 *container_id)
{
    char app[TEXT];
    narrow(app, name);
    if (!app[0]) return fail(ERROR_INVALID_PARAMETER);
    struct app_entry *entry = find_app(app);
    for (int i = 0; !entry && i < MAX_ENTRIES; i++)
        if (!apps[i].name[0]) entry = &apps[i];
    if (!entry) return fail(ERROR_NOT_ENOUGH_MEMORY);
    strcpy(entry->name, app);
    narrow(entry->path, path);
    narrow(entry->publisher, publisher);
    narrow(entry->file_min, file_min);
    narrow(entry->file_max, file_max);
    narrow(entry->container, container_id);
    return 1;
}

int EPUnsetLocalAPPInfo(const wchar16 *name)
{
    char app[TEXT];
    narrow(app, name);
    struct app_entry *entry = find_app(app);
    if (!entry) return fail(ERROR_NOT_FOUND);
    memset(entry, 0, sizeof *entry);
    return 1;
}

int EPClearLocalAPPInfo(void) { memset(apps, 0, sizeof apps); return 1; }

int EPClearAllowList(void)
{
    memset(modules, 0, sizeof modules);
    EPClearLocalAPPInfo();
    return EPClearLocalAPPPolicies();
}

/* The export table by ordinal, as the module's exports are numbered. */
const struct { int ordinal; void *function; } ordinal_exports[] = {
    { 1, EPProtect }, { 2, EPEnable }, { 3, EPIsEnabled }, { 13, EPDisableScreenshots },
    { 19, EPGetVersion }, { 20, EPStartLogging }, { 21, EPStopLogging }, { 24, EPShowScrambler },
    { 25, EPSetProperty }, { 64, EPSetLocalAPPPolicy }, { 65, EPUnsetLocalAPPPolicy },
    { 66, EPClearLocalAPPPolicies }, { 67, EPSetLocalAPPInfo }, { 68, EPUnsetLocalAPPInfo },
    { 69, EPClearLocalAPPInfo }, { 71, EPSetModuleFlagW }, { 73, EPUnsetModuleFlagW }, { 75, EPClearAllowList },
    { 0, NULL }
};

/* For tests: reads one piece of state. what: "scrambler", "screenshots", "snapshots", "logging", "noswda",
 * "icon", "apikey" (copied to out), "moduleflags" (key = module, key2 = publisher), "policies" (key = container),
 * "app" (key = name; its container copied to out), "apps", "modules". */
int64_t EPStubQuery(const char *what, const char *key, const char *key2, char *out, int outlen)
{
    if (!strcmp(what, "scrambler")) return scrambler;
    if (!strcmp(what, "screenshots")) return no_screenshots;
    if (!strcmp(what, "snapshots")) return no_snapshots;
    if (!strcmp(what, "logging")) return logging;
    if (!strcmp(what, "noswda")) return no_swda;
    if (!strcmp(what, "icon")) return icon;
    if (!strcmp(what, "apikey")) { strncpy(out, api_key, outlen - 1); out[outlen - 1] = 0; return strlen(api_key); }
    if (!strcmp(what, "moduleflags")) { struct module_entry *m = find_module(key, key2); return m ? m->flags : 0; }
    if (!strcmp(what, "policies")) { struct policy_entry *p = find_policy(key); return p ? (int64_t)p->policies : 0; }
    if (!strcmp(what, "app"))
    {
        struct app_entry *a = find_app(key);
        if (!a) return 0;
        strncpy(out, a->container, outlen - 1);
        out[outlen - 1] = 0;
        return 1;
    }
    int count = 0;
    for (int i = 0; i < MAX_ENTRIES; i++)
        count += !strcmp(what, "apps") ? apps[i].name[0] != 0 : !strcmp(what, "modules") ? modules[i].name[0] != 0 : 0;
    return count;
}
