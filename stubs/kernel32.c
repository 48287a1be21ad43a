/* Stand-in for the two Windows locale calls of kernel32.dll that AppConfig's SetDateTimeFormat makes.
   stubs/start.sh builds it as a shared library and maps kernel32.dll to it for mono. */
#include <stdio.h>

int GetSystemDefaultLCID(void)
{
    return 0x0804; /* zh-CN */
}

int SetLocaleInfoA(int locale, int lcType, const char *lcData)
{
    printf("SetLocaleInfo: LCID 0x%04x, type 0x%x, value %s\n", locale, lcType, lcData);
    fflush(stdout);
    return 1;
}
