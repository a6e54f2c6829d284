/*
 * Stands in for Windows' winmm.dll (multimedia timers) as libwinmm.so: LorneRel's
 * TimerResolution raises the system timer resolution with timeBeginPeriod and lowers it
 * with timeEndPeriod. Linux timers need no such setting, so both succeed (TIMERR_NOERROR).
 */
#include <stdint.h>

uint32_t timeBeginPeriod(uint32_t milliseconds)
{
	(void)milliseconds;
	return 0;
}

uint32_t timeEndPeriod(uint32_t milliseconds)
{
	(void)milliseconds;
	return 0;
}
