/* Stand-in service program: built as httpd (APM_APACHE2) and mysqld-nt (APM_MYSQL5). It runs
 * until it is stopped, holding a little memory so that its working set shows in the charts. */
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

int main(void)
{
    size_t size = 4 * 1024 * 1024;
    volatile char *memory = malloc(size);
    for (size_t i = 0; memory && i < size; i += 4096) memory[i] = 1;
    for (;;) pause();
    return 0;
}
