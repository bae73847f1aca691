/* Stand-in for the one function of Windows' user32.dll that Ninja calls. It locks nothing: it prints
   what the PC would do as one line marked "[power]" on standard output. stubs/with-stubs builds it as
   libuser32.so, which Mono loads for DllImport("user32.dll"). */
#include <stdio.h>

void LockWorkStation(void)
{
    printf("[power] LockWorkStation: session locked\n");
    fflush(stdout);
}
