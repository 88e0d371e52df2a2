/*
 * Stand-in for the companion's native helper library (libCompanionHelper.so), the library behind
 * Dorvodor.Companion.iQDevice.NativeMethods. The real helper is a Windows DLL that is not here.
 *
 * NativeFunc1 encodes a password with the IV it is given, NativeFunc2 decodes it again: the IV
 * travels in front of the encoded text as hex, then ':', then the text XORed with the IV, as hex.
 * The web service and unit stand-ins decode with this same code.
 * GetCabFileInfo extracts setup.dll from a cab with Debian's cabextract and returns its provider
 * and application lines (key=value text in these stand-ins) and the path of the extracted file.
 */
#include <dirent.h>
#include <spawn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

extern char **environ;

enum { Success = 0, FullPathToCabFileReturned = 1, InvalidArchitecture = 2 };

static const char hexdigits[] = "0123456789abcdef";

static int hexvalue(char c)
{
    const char *p = c ? strchr(hexdigits, c) : NULL;
    return p ? (int)(p - hexdigits) : -1;
}

int NativeFunc1(const unsigned char *iv, int ivLength, const char *text, char *output, int capacity)
{
    size_t textLength = text ? strlen(text) : 0;
    size_t i, n = 0;
    if (output == NULL || capacity <= 0)
        return 1;
    output[0] = '\0';
    if (iv == NULL || ivLength <= 0 || (size_t)(2 * ivLength + 1 + 2 * textLength) >= (size_t)capacity)
        return 1;
    for (i = 0; i < (size_t)ivLength; i++) {
        output[n++] = hexdigits[iv[i] >> 4];
        output[n++] = hexdigits[iv[i] & 15];
    }
    output[n++] = ':';
    for (i = 0; i < textLength; i++) {
        unsigned char c = (unsigned char)text[i] ^ iv[i % ivLength];
        output[n++] = hexdigits[c >> 4];
        output[n++] = hexdigits[c & 15];
    }
    output[n] = '\0';
    return 0;
}

int NativeFunc2(const char *encoded, char *output, int capacity)
{
    const char *colon = encoded ? strchr(encoded, ':') : NULL;
    const char *data;
    size_t ivLength, dataLength, i;
    if (output == NULL || capacity <= 0)
        return 1;
    output[0] = '\0';
    if (colon == NULL || (colon - encoded) == 0 || (colon - encoded) % 2 != 0)
        return 1;
    ivLength = (size_t)(colon - encoded) / 2;
    data = colon + 1;
    dataLength = strlen(data);
    if (dataLength % 2 != 0 || dataLength / 2 >= (size_t)capacity)
        return 1;
    for (i = 0; i < dataLength / 2; i++) {
        int a = hexvalue(data[2 * i]), b = hexvalue(data[2 * i + 1]);
        int k1 = hexvalue(encoded[2 * (i % ivLength)]), k2 = hexvalue(encoded[2 * (i % ivLength) + 1]);
        if (a < 0 || b < 0 || k1 < 0 || k2 < 0) {
            output[0] = '\0';
            return 1;
        }
        output[i] = (char)(((a << 4) | b) ^ ((k1 << 4) | k2));
    }
    output[dataLength / 2] = '\0';
    return 0;
}

static void copyout(char *target, int capacity, const char *value)
{
    if (target != NULL && capacity > 0) {
        strncpy(target, value, (size_t)capacity - 1);
        target[capacity - 1] = '\0';
    }
}

/* Finds setup.dll in dir whatever its case; returns 1 and fills path when found. */
static int findsetup(const char *dir, char *path, size_t size)
{
    DIR *d = opendir(dir);
    struct dirent *entry;
    int found = 0;
    if (d == NULL)
        return 0;
    while (!found && (entry = readdir(d)) != NULL) {
        if (strcasecmp(entry->d_name, "setup.dll") == 0) {
            snprintf(path, size, "%s/%s", dir, entry->d_name);
            found = 1;
        }
    }
    closedir(d);
    return found;
}

int GetCabFileInfo(short productId, const char *cabPath, char *provider, int providerCapacity,
                   char *application, int applicationCapacity, char *setupDllPath, int setupDllCapacity)
{
    char dir[] = "/tmp/companionhelper-XXXXXX";
    char setup[4096], line[1024];
    char *argv[] = { "cabextract", "-q", "-F", "setup.dll", "-d", dir, (char *)cabPath, NULL };
    pid_t pid;
    int status = 0;
    FILE *file;
    (void)productId;
    copyout(provider, providerCapacity, "");
    copyout(application, applicationCapacity, "");
    copyout(setupDllPath, setupDllCapacity, "");
    if (cabPath == NULL || mkdtemp(dir) == NULL)
        return FullPathToCabFileReturned;
    if (posix_spawnp(&pid, "cabextract", NULL, NULL, argv, environ) != 0
        || waitpid(pid, &status, 0) < 0 || !WIFEXITED(status) || WEXITSTATUS(status) != 0) {
        rmdir(dir);
        return FullPathToCabFileReturned;
    }
    /* A cabinet without setup.dll was not made for the iQ. */
    if (!findsetup(dir, setup, sizeof setup)) {
        rmdir(dir);
        return InvalidArchitecture;
    }
    file = fopen(setup, "r");
    while (file != NULL && fgets(line, sizeof line, file) != NULL) {
        char *value = strchr(line, '=');
        if (value == NULL)
            continue;
        *value++ = '\0';
        value[strcspn(value, "\r\n")] = '\0';
        if (strcasecmp(line, "Provider") == 0)
            copyout(provider, providerCapacity, value);
        else if (strcasecmp(line, "Application") == 0)
            copyout(application, applicationCapacity, value);
    }
    if (file != NULL)
        fclose(file);
    copyout(setupDllPath, setupDllCapacity, setup);
    return Success;
}
