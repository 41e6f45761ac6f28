/* Stand-in for ObrotroReceiverUpdaterHelper.dll, the native auto-update helper this machine lacks (built as
 * libObrotroReceiverUpdaterHelper.so): only the functions NativeReceiverUpdaterHelper (012) calls, from settings
 * in the environment:
 *   OBROTRO_ADMIN_INSTALL=1        IsPreviousAdminInstall is true
 *   OBROTRO_INSTALL_DIR=DIR        CopyAUBinariesToTempLoc copies DIR/ObrotroReceiverUpdater.exe to a new temp folder
 *   OBROTRO_UI_LOG=FILE            WriteUILog appends its line there
 *   OBROTRO_POLICY_OWNER=N         GetAutoUpdatePolicyOwner */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_PATH 260
#define UPDATER "ObrotroReceiverUpdater.exe"

static const char *setting(const char *name, const char *fallback)
{
    const char *value = getenv(name);
    return value && *value ? value : fallback;
}

int IsPreviousAdminInstall(void)
{
    return strcmp(setting("OBROTRO_ADMIN_INSTALL", "0"), "1") == 0;
}

int GetAutoUpdatePolicyOwner(void)
{
    return atoi(setting("OBROTRO_POLICY_OWNER", "0"));
}

void WriteUILog(const uint16_t *line)
{
    FILE *log = fopen(setting("OBROTRO_UI_LOG", "/tmp/ObrotroReceiverUpdaterUI.log"), "a");
    if (!log) return;
    for (; line && *line; line++) fputc(*line < 128 ? (char)*line : '?', log);
    fputc('\n', log);
    fclose(log);
}

/* Copies the updater to a new temp folder and writes that folder's path (UTF-16, MAX_PATH) into tempLocPath.
 * Returns 0, or 1 when the updater cannot be copied. */
int CopyAUBinariesToTempLoc(uint16_t *tempLocPath)
{
    char dir[MAX_PATH], from[MAX_PATH * 2], to[MAX_PATH * 2], buffer[65536];
    snprintf(dir, sizeof dir, "%s/ObrotroAU.XXXXXX", setting("TMPDIR", "/tmp"));
    if (!mkdtemp(dir)) return 1;
    snprintf(from, sizeof from, "%s/" UPDATER, setting("OBROTRO_INSTALL_DIR", "."));
    snprintf(to, sizeof to, "%s/" UPDATER, dir);
    FILE *in = fopen(from, "rb"), *out = in ? fopen(to, "wb") : NULL;
    size_t n;
    while (in && out && (n = fread(buffer, 1, sizeof buffer, in)) > 0) fwrite(buffer, 1, n, out);
    if (in) fclose(in);
    if (out) fclose(out);
    if (!in || !out) return 1;
    size_t i = 0;
    for (; dir[i] && i < MAX_PATH - 1; i++) tempLocPath[i] = (uint16_t)(unsigned char)dir[i];
    tempLocPath[i] = 0;
    return 0;
}
