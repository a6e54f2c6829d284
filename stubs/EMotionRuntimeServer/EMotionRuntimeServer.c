/*
 * Stand-in for EMotionRuntimeServer.dll, the runtime message server through which an external
 * ladder IDE (another program) reaches the controller (001_MelveNor/src/McsMessageServer.cs).
 * Create, start, stop and close succeed in the order the server needs (with the server's own codes
 * when the order is broken), and the six event handlers are kept. No IDE exists here, so no
 * request ever arrives and the handlers are never called.
 */
#include <stdint.h>

enum { SUCCESS = 0, NOT_CREATED = 100001, ALREADY_CREATED = 100002, ALREADY_START = 100051, NOT_START = 100052 };

typedef int32_t (*ProgramHandler)(int32_t fileNumber, char *filePath, int32_t filePathSize);
typedef int32_t (*PointHandler)(int32_t count, int32_t *address, int32_t *dataCount, int32_t **dataValue);
typedef int32_t (*MonitorHandler)(int32_t fileNumber, uint8_t enable);

static int created, started;
static char project[256], device[256];
static ProgramHandler readProgram, editProgram, writeProgram;
static PointHandler readPoint, writePoint;
static MonitorHandler enablePlcMonitor;

static void copy(char *dst, const char *src, int32_t n)
{
	int i = 0;
	for (; src && i < n && i < 255 && src[i]; i++) dst[i] = src[i];
	dst[i] = 0;
}

int32_t eRtServerCreate(void) { if (created) return ALREADY_CREATED; created = 1; return SUCCESS; }
int32_t eRtServerClose(void) { if (!created) return NOT_CREATED; created = started = 0; return SUCCESS; }

int32_t eRtServerStart(char *proj, int32_t projSize, char *dev, int32_t devSize, char *extra, int32_t extraSize)
{
	if (!created) return NOT_CREATED;
	if (started) return ALREADY_START;
	copy(project, proj, projSize);
	copy(device, dev, devSize);
	started = 1;
	return SUCCESS;
}

int32_t eRtServerStop(void) { if (!started) return NOT_START; started = 0; return SUCCESS; }

int32_t eRtServerSetEventHandlerReadProgram(ProgramHandler f) { if (!created) return NOT_CREATED; readProgram = f; return SUCCESS; }
int32_t eRtServerSetEventHandlerEditProgram(ProgramHandler f) { if (!created) return NOT_CREATED; editProgram = f; return SUCCESS; }
int32_t eRtServerSetEventHandlerWriteProgram(ProgramHandler f) { if (!created) return NOT_CREATED; writeProgram = f; return SUCCESS; }
int32_t eRtServerSetEventHandlerReadPoint(PointHandler f) { if (!created) return NOT_CREATED; readPoint = f; return SUCCESS; }
int32_t eRtServerSetEventHandlerWritePoint(PointHandler f) { if (!created) return NOT_CREATED; writePoint = f; return SUCCESS; }
int32_t eRtServerSetEventHandlerEnablePlcMonitor(MonitorHandler f) { if (!created) return NOT_CREATED; enablePlcMonitor = f; return SUCCESS; }
