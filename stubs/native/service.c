/* Stand-in service program: built as httpd (APM_APACHE2) and mysqld-nt (APM_MYSQL5). It runs
 * until it is stopped, holding a little memory so that its working set shows in the charts. */
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

int main(void)
{
    size_t size = 4 * 1024 * 1024;
    char *memory = malloc(size);
    if (memory) memset(memory, 1, size);
    for (;;) pause();
    return 0;
}
