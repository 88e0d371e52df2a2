/*
 * Stand-in for Windows device installation (newdev.dll, setupapi.dll and cfgmgr32.dll), built with gcc
 * into libnewdev.so, libsetupapi.so and libcfgmgr32.so beside the installer's custom action (003).
 * Windows' device nodes and driver store are not here. Only the functions that the custom action's
 * NativeMethods declares are provided.
 *
 * The state is the key=value file named by the environment variable DEVICE_INSTALL_STATE, which the
 * wdreg_gui.exe stand-in reads too:
 *   Node=hardware ids (separated by ',')|problem number|config flags|plugged in (yes/no)   a device node
 *   Install.<inf>=what the wdreg_gui.exe stand-in's install of that .inf returns
 * The driver store is the folder "inf" beside the state file, where .inf files are copied as oemN.inf.
 * A failure sets errno, which Mono hands to Marshal.GetLastWin32Error after a SetLastError call.
 */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_DATA 13
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_INVALID_USER_BUFFER 1784
#define ERROR_NO_SUCH_DEVINST ((int)0xE000020B)
#define SPDRP_HARDWAREID 1
#define SPDRP_CONFIGFLAGS 10
#define REG_DWORD 4
#define REG_MULTI_SZ 7
#define CR_SUCCESS 0
#define CR_NO_SUCH_DEVINST 13
#define DN_DRIVER_LOADED 0x2
#define DN_STARTED 0x8
#define DN_HAS_PROBLEM 0x400
#define MAX_NODES 16
#define MAX_LINE 512

/* The one device list: every node of the state file. */
#define DEVICE_LIST ((void *)1)

typedef struct {
    unsigned int cbSize;
    unsigned char ClassGuid[16];
    unsigned int DevInst; /* the node's line number among the Node lines, from 1 */
    void *Reserved;
} SP_DEVINFO_DATA;

typedef struct {
    char ids[MAX_LINE];
    unsigned int problem;
    unsigned int flags;
    int plugged;
} Node;

static int fail(int error)
{
    errno = error;
    return 0;
}

static int parse_node(const char *value, Node *node)
{
    const char *bar = strchr(value, '|');
    char *end;
    if (bar == NULL || (size_t)(bar - value) >= sizeof node->ids)
        return 0;
    memcpy(node->ids, value, bar - value);
    node->ids[bar - value] = '\0';
    node->problem = (unsigned int)strtoul(bar + 1, &end, 0);
    if (*end != '|')
        return 0;
    node->flags = (unsigned int)strtoul(end + 1, &end, 0);
    if (*end != '|')
        return 0;
    node->plugged = strncasecmp(end + 1, "yes", 3) == 0;
    return 1;
}

/* Reads the device nodes; -1 when there is no state file. */
static int read_nodes(Node *nodes)
{
    const char *path = getenv("DEVICE_INSTALL_STATE");
    FILE *file = path ? fopen(path, "r") : NULL;
    char line[MAX_LINE];
    int count = 0;
    if (file == NULL)
        return -1;
    while (count < MAX_NODES && fgets(line, sizeof line, file) != NULL) {
        line[strcspn(line, "\r\n")] = '\0';
        if (strncmp(line, "Node=", 5) == 0 && parse_node(line + 5, &nodes[count]))
            count++;
    }
    fclose(file);
    return count;
}

static int has_id(const Node *node, const char *id)
{
    const char *p = node->ids;
    size_t length = strlen(id);
    while (*p) {
        size_t n = strcspn(p, ",");
        if (n == length && strncasecmp(p, id, n) == 0)
            return 1;
        p += n + (p[n] == ',');
    }
    return 0;
}

/* The node a device list entry names, or 0 with errno set. */
static int node_of(void *list, const SP_DEVINFO_DATA *data, Node *node)
{
    Node nodes[MAX_NODES];
    int count;
    if (list != DEVICE_LIST)
        return fail(ERROR_INVALID_HANDLE);
    count = read_nodes(nodes);
    if (data == NULL || data->DevInst < 1 || (int)data->DevInst > count)
        return fail(ERROR_INVALID_PARAMETER);
    *node = nodes[data->DevInst - 1];
    return 1;
}

/* Copies an .inf into the driver store as the first free oemN.inf; 0 with errno set on failure. */
static int store_inf(const char *infPath, char *storedPath, size_t size)
{
    const char *state = getenv("DEVICE_INSTALL_STATE");
    const char *slash = state ? strrchr(state, '/') : NULL;
    char buffer[4096];
    FILE *in, *out;
    size_t n;
    int number;
    if (slash == NULL)
        return fail(ERROR_FILE_NOT_FOUND);
    snprintf(storedPath, size, "%.*s/inf", (int)(slash - state), state);
    mkdir(storedPath, 0755);
    for (number = 0; ; number++) {
        snprintf(storedPath, size, "%.*s/inf/oem%d.inf", (int)(slash - state), state, number);
        if (access(storedPath, F_OK) != 0)
            break;
    }
    if ((in = fopen(infPath, "rb")) == NULL)
        return fail(ERROR_FILE_NOT_FOUND);
    if ((out = fopen(storedPath, "wb")) == NULL) {
        fclose(in);
        return fail(ERROR_FILE_NOT_FOUND);
    }
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
        fwrite(buffer, 1, n, out);
    fclose(in);
    fclose(out);
    return 1;
}

/* newdev.dll: installs the .inf's driver on the plugged-in devices with the hardware id. */
int UpdateDriverForPlugAndPlayDevices(void *hwndParent, const char *hardwareId, const char *fullInfPath, int installFlags, int *rebootRequired)
{
    Node nodes[MAX_NODES];
    char storedPath[4096];
    int count = read_nodes(nodes), i;
    (void)hwndParent;
    (void)installFlags;
    if (access(fullInfPath, R_OK) != 0)
        return fail(ERROR_FILE_NOT_FOUND);
    for (i = 0; i < count; i++) {
        if (nodes[i].plugged && has_id(&nodes[i], hardwareId)) {
            if (!store_inf(fullInfPath, storedPath, sizeof storedPath))
                return 0;
            /* The plugged-in device keeps its loaded driver until the next start. */
            if (rebootRequired != NULL)
                *rebootRequired = 1;
            return 1;
        }
    }
    return fail(ERROR_NO_SUCH_DEVINST);
}

/* setupapi.dll */
void *SetupDiGetClassDevs(const void *classGuid, const char *enumerator, void *hwndParent, int flags)
{
    Node nodes[MAX_NODES];
    (void)classGuid;
    (void)enumerator;
    (void)hwndParent;
    (void)flags;
    if (read_nodes(nodes) < 0) {
        errno = ERROR_FILE_NOT_FOUND;
        return (void *)-1;
    }
    return DEVICE_LIST;
}

int SetupDiEnumDeviceInfo(void *deviceInfoSet, int memberIndex, SP_DEVINFO_DATA *deviceInfoData)
{
    Node nodes[MAX_NODES];
    if (deviceInfoSet != DEVICE_LIST)
        return fail(ERROR_INVALID_HANDLE);
    if (deviceInfoData == NULL || deviceInfoData->cbSize != sizeof(SP_DEVINFO_DATA))
        return fail(ERROR_INVALID_USER_BUFFER);
    if (memberIndex < 0 || memberIndex >= read_nodes(nodes))
        return fail(ERROR_NO_MORE_ITEMS);
    deviceInfoData->DevInst = (unsigned int)memberIndex + 1;
    return 1;
}

int SetupDiGetDeviceRegistryProperty(void *deviceInfoSet, const SP_DEVINFO_DATA *deviceInfoData, int property, int *propertyRegDataType, unsigned char *propertyBuffer, int propertyBufferSize, int *requiredSize)
{
    Node node;
    int size, i;
    if (!node_of(deviceInfoSet, deviceInfoData, &node))
        return 0;
    if (property == SPDRP_HARDWAREID) {
        /* A multi-string: each id ended by a NUL, the list by one more. */
        size = (int)strlen(node.ids) + 2;
        *propertyRegDataType = REG_MULTI_SZ;
    } else if (property == SPDRP_CONFIGFLAGS) {
        size = 4;
        *propertyRegDataType = REG_DWORD;
    } else {
        return fail(ERROR_INVALID_DATA);
    }
    *requiredSize = size;
    if (propertyBuffer == NULL || propertyBufferSize < size)
        return fail(ERROR_INSUFFICIENT_BUFFER);
    if (property == SPDRP_CONFIGFLAGS) {
        memcpy(propertyBuffer, &node.flags, 4);
        return 1;
    }
    for (i = 0; node.ids[i]; i++)
        propertyBuffer[i] = node.ids[i] == ',' ? '\0' : (unsigned char)node.ids[i];
    propertyBuffer[i] = propertyBuffer[i + 1] = '\0';
    return 1;
}

/* Writes the node's new config flags into its Node line; the other lines stay as they are. */
int SetupDiSetDeviceRegistryProperty(void *deviceInfoSet, const SP_DEVINFO_DATA *deviceInfoData, int property, const unsigned char *propertyBuffer, int propertyBufferSize)
{
    const char *path = getenv("DEVICE_INSTALL_STATE");
    char *text, *line, *next;
    unsigned int flags;
    int nodeNumber = 0;
    long size;
    Node node, other;
    FILE *file;
    if (!node_of(deviceInfoSet, deviceInfoData, &node))
        return 0;
    if (property != SPDRP_CONFIGFLAGS || propertyBuffer == NULL || propertyBufferSize != 4)
        return fail(ERROR_INVALID_PARAMETER);
    memcpy(&flags, propertyBuffer, 4);
    if ((file = fopen(path, "rb")) == NULL)
        return fail(ERROR_FILE_NOT_FOUND);
    fseek(file, 0, SEEK_END);
    size = ftell(file);
    rewind(file);
    text = malloc(size + 1);
    text[fread(text, 1, size, file)] = '\0';
    fclose(file);
    if ((file = fopen(path, "w")) == NULL) {
        free(text);
        return fail(ERROR_FILE_NOT_FOUND);
    }
    /* Node lines are numbered as read_nodes numbers them: only those that parse. */
    for (line = text; *line; line = next) {
        next = line + strcspn(line, "\n");
        if (*next)
            *next++ = '\0';
        line[strcspn(line, "\r")] = '\0';
        if (strncmp(line, "Node=", 5) == 0 && parse_node(line + 5, &other) && ++nodeNumber == (int)deviceInfoData->DevInst)
            fprintf(file, "Node=%s|%u|0x%08x|%s\n", node.ids, node.problem, flags, node.plugged ? "yes" : "no");
        else
            fprintf(file, "%s\n", line);
    }
    fclose(file);
    free(text);
    return 1;
}

int SetupDiDestroyDeviceInfoList(void *deviceInfoSet)
{
    return deviceInfoSet == DEVICE_LIST ? 1 : fail(ERROR_INVALID_HANDLE);
}

int SetupCopyOEMInf(const char *sourceInfFileName, const char *oemSourceMediaLocation, int oemSourceMediaType, int copyStyle, char *destinationInfFileName, int destinationInfFileNameSize, int *requiredSize, char *destinationInfFileNameComponent)
{
    char storedPath[4096];
    (void)oemSourceMediaLocation;
    (void)oemSourceMediaType;
    (void)copyStyle;
    if (!store_inf(sourceInfFileName, storedPath, sizeof storedPath))
        return 0;
    if (requiredSize != NULL)
        *requiredSize = (int)strlen(storedPath) + 1;
    if (destinationInfFileName != NULL) {
        if (destinationInfFileNameSize <= (int)strlen(storedPath))
            return fail(ERROR_INSUFFICIENT_BUFFER);
        strcpy(destinationInfFileName, storedPath);
    }
    if (destinationInfFileNameComponent != NULL)
        strcpy(destinationInfFileNameComponent, strrchr(storedPath, '/') + 1);
    return 1;
}

/* cfgmgr32.dll */
int CM_Get_DevNode_Status(unsigned int *status, unsigned int *problemNumber, unsigned int devInst, int flags)
{
    Node nodes[MAX_NODES];
    int count = read_nodes(nodes);
    (void)flags;
    if (devInst < 1 || (int)devInst > count)
        return CR_NO_SUCH_DEVINST;
    *problemNumber = nodes[devInst - 1].problem;
    *status = nodes[devInst - 1].problem ? DN_HAS_PROBLEM : DN_DRIVER_LOADED | DN_STARTED;
    return CR_SUCCESS;
}
