/* Stand-in for the media player that MoveWindow closes and moves: its process name begins
   with "mpc", it opens no window, and it waits until it is killed. */
#include <unistd.h>
int main(void) { for (;;) pause(); }
