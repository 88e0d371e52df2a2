/*
 * Stand-in for the Windows WININET library (libWININET.so): only InternetGetConnectedState, which
 * reports a LAN connection while a network interface other than loopback is up, else offline.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 2
#define INTERNET_CONNECTION_OFFLINE 32

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *entry;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&list) == 0) {
        for (entry = list; entry != NULL; entry = entry->ifa_next) {
            if ((entry->ifa_flags & IFF_UP) && !(entry->ifa_flags & IFF_LOOPBACK))
                connected = 1;
        }
        freeifaddrs(list);
    }
    if (flags != NULL)
        *flags = connected ? INTERNET_CONNECTION_LAN : INTERNET_CONNECTION_OFFLINE;
    return connected;
}
