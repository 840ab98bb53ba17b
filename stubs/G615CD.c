/* Stand-in for the G615 cash drawer's Windows library G615-CD-Interface.dll: each call prints
   its name (and the drawer line's level) to standard output. */
#include <stdio.h>

void C615CD_Initial(void)
{
    printf("C615CD_Initial\n");
    fflush(stdout);
}

void C615CD_Set1stCashDrawer(int *high)
{
    printf("C615CD_Set1stCashDrawer %s\n", *high ? "high" : "low");
    fflush(stdout);
}

void C615CD_Release(void)
{
    printf("C615CD_Release\n");
    fflush(stdout);
}
