/*
 * Stand-in for kernel32's SetLocalTime on builds that are not for Windows: it prints the date and
 * time that it was asked to set on standard error and returns true. It never changes this
 * machine's clock. Built with gcc into libkernel32.so beside the program, where Mono finds it.
 */
#include <stdio.h>

typedef struct {
    short Year;
    short Month;
    short DayOfWeek;
    short Day;
    short Hour;
    short Minute;
    short Second;
    short Milliseconds;
} SYSTEMTIME;

int SetLocalTime(const SYSTEMTIME *time) {
    fprintf(stderr, "SetLocalTime %04d-%02d-%02d %02d:%02d:%02d\n", time->Year, time->Month,
            time->Day, time->Hour, time->Minute, time->Second);
    return 1;
}
