/*
 * Stand-in for EMotionRuntimeServer.dll, the runtime message server through which an external
 * ladder IDE (another program) reaches the controller (001_MelveNor/src/McsMessageServer.cs).
 * Create, start, stop and close succeed in the order the server needs (with the server's own codes
 * when the order is broken), and the six event handlers are accepted. No IDE exists here, so no
 * request ever arrives and the handlers are never called (nor kept).
 */
#include <stdint.h>

enum { SUCCESS = 0, NOT_CREATED = 100001, ALREADY_CREATED = 100002, ALREADY_START = 100051, NOT_START = 100052 };

static int created, started;

int32_t eRtServerCreate(void) { if (created) return ALREADY_CREATED; created = 1; return SUCCESS; }
int32_t eRtServerClose(void) { if (!created) return NOT_CREATED; created = started = 0; return SUCCESS; }

int32_t eRtServerStart(char *proj, int32_t projSize, char *dev, int32_t devSize, char *extra, int32_t extraSize)
{
	if (!created) return NOT_CREATED;
	if (started) return ALREADY_START;
	started = 1;
	return SUCCESS;
}

int32_t eRtServerStop(void) { if (!started) return NOT_START; started = 0; return SUCCESS; }

int32_t eRtServerSetEventHandlerReadProgram(void *f) { return created ? SUCCESS : NOT_CREATED; }
int32_t eRtServerSetEventHandlerEditProgram(void *f) { return created ? SUCCESS : NOT_CREATED; }
int32_t eRtServerSetEventHandlerWriteProgram(void *f) { return created ? SUCCESS : NOT_CREATED; }
int32_t eRtServerSetEventHandlerReadPoint(void *f) { return created ? SUCCESS : NOT_CREATED; }
int32_t eRtServerSetEventHandlerWritePoint(void *f) { return created ? SUCCESS : NOT_CREATED; }
int32_t eRtServerSetEventHandlerEnablePlcMonitor(void *f) { return created ? SUCCESS : NOT_CREATED; }
