/* Stand-in for wininet's InternetGetConnectedState, loaded by Mono for DllImport("WININET").
 * It looks at this machine's real network interfaces: connected when one that is up, not the
 * loopback, has an IPv4 or IPv6 address. */
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>

#define INTERNET_CONNECTION_LAN 2
#define INTERNET_CONNECTION_OFFLINE 32
#define INTERNET_CONNECTION_CONFIGURED 64

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *a;
    int connected = 0;

    if (getifaddrs(&list) == 0) {
        for (a = list; a; a = a->ifa_next) {
            if (a->ifa_addr && (a->ifa_flags & IFF_UP) && !(a->ifa_flags & IFF_LOOPBACK)
                && (a->ifa_addr->sa_family == AF_INET || a->ifa_addr->sa_family == AF_INET6))
                connected = 1;
        }
        freeifaddrs(list);
    }
    if (flags)
        *flags = connected ? (INTERNET_CONNECTION_LAN | INTERNET_CONNECTION_CONFIGURED) : INTERNET_CONNECTION_OFFLINE;
    return connected;
}
