/* Stand-in for WX.exe, the driver program of the BL42X wireless-ordering base station (博立 4.2X
 * 点菜宝 and its base station on a COM port). Not the driver: the base station, the handhelds and the
 * Windows messages (1280 with a request file TXT\T<n>.TXT) can't be had here. It only lets the
 * terminal's start and stop run: diancaibao_bl42x.startWXEXE launches it from the terminal's folder
 * with the main window's handle as its argument, and commonFunction.killProc("WX") ends it. Built
 * natively so that its process name is "WX" (a program run by mono would be named mono-sgen).
 *
 * build: cc -o run/evdarix/WX.exe stubs/wx/WX.c   (scripts/start-terminal.sh does this)
 */
#include <stdio.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    printf("WX stand-in: started, main window %s\n", 1 < argc ? argv[1] : "?");
    fflush(stdout);
    for (;;)
    {
        pause();
    }
}
