/*
 * A stand-in for the Windows Magnifier (Magnify.exe): it runs until it is ended, so that the
 * program can start it, see it running and end it.
 */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}
