/* Stand-in for the external-IP web service: a tiny HTTP server on 127.0.0.1 that answers every
 * request with the caller's address. The start command points http_proxy at it, so the
 * monitor's request reaches it. Usage: ipcheck PORT */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    struct sockaddr_in addr, peer;
    socklen_t len;
    int s = socket(AF_INET, SOCK_STREAM, 0), c, one = 1;
    char req[4096], body[64], resp[256];

    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons(argc > 1 ? atoi(argv[1]) : 8089);
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    setsockopt(s, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (bind(s, (struct sockaddr *)&addr, sizeof addr) < 0 || listen(s, 8) < 0) { perror("ipcheck"); return 1; }
    for (;;) {
        len = sizeof peer;
        c = accept(s, (struct sockaddr *)&peer, &len);
        if (c < 0) continue;
        if (read(c, req, sizeof req) > 0) {
            snprintf(body, sizeof body, "%s", inet_ntoa(peer.sin_addr));
            snprintf(resp, sizeof resp, "HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\nContent-Length: %zu\r\n\r\n%s", strlen(body), body);
            write(c, resp, strlen(resp));
        }
        close(c);
    }
}
