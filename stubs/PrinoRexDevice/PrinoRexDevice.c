/*
 * Stand-in for PrinoRexDevice.dll, the communication library of the MCS motion controller
 * (the cdecl entry points declared in 001_MelveNor/src/McsProtocol.cs that the program calls).
 *
 * The controller is kept in memory: a device with 4 axes (X Y Z U, 1 unit = 0.001 mm), 2 channels
 * and 2 com ports. What a job writes reads back (parameters, strings, PLC tables, programs, points,
 * variables, virtual table, system memory, passwords, mode/options/override), and what a job
 * watches changes: axes move while jogging, stepping, homing or running a program (absolute
 * "X10.5 Y-3 F600" lines, G0 = rapid; an EMD job program moves row by row), positions/velocities/errors/axis I/O are computed from that
 * motion, an axis driven past its travel limit (+-100 mm) stops there and raises alarm 20 (+) or
 * 21 (-) with the axis number as alarm info, a history entry and the axis I/O limit bit; reset
 * clears the alarm and the bit. No socket is opened: the IP address, port and serial port are ignored.
 * Calls made before mcsInitBy* or after mcsDestroy return MCS_PRTC_ERROR_INIT_NOT (-2).
 * Strings arrive as UTF-8 (Mono's "Ansi").
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>
#include <time.h>
#include <sys/stat.h>
#include <pthread.h>

#define OK          0
#define E_INIT_NOT  -2
#define E_PARAM     -10
#define E_LOGIC     -11
#define E_DIR       -101

#define AXES     4
#define CHANNELS 2
#define PORTS    2
#define NPARAM   4096
#define NPROG    300
#define LIMIT    100000.0   /* travel limit, units (0.001 mm) */
#define JOG_V    50000.0    /* units/s */
#define RAPID_V  200000.0
#define ALARM_LIMIT_P 20
#define ALARM_LIMIT_N 21

enum { AI_N = 4, AO_N = 4, SP_N = 2 };
enum { X_N = 20, Y_N = 20, I_N = 200, Q_N = 200, F_N = 20, T_N = 4, C_N = 4, M_N = 200, D_N = 1000 };
enum { TP = 600, TC = 700, CP = 800, CC = 900, TCNT = 64 };
enum { L_N = 28000, E_N = 500 };

/* ---- small int map (virtual table, system memory) ---- */
typedef struct { uint32_t k; int32_t v; int used; } Cell;
typedef struct { Cell *c; uint32_t cap, n; } Map;
static Map vt, sysmem;

static int32_t *mapref(Map *m, uint32_t k, int create)
{
	if (create && (m->n + 1) * 2 > m->cap) {
		Map g = { calloc(m->cap ? m->cap * 2 : 1024, sizeof(Cell)), m->cap ? m->cap * 2 : 1024, 0 };
		for (uint32_t i = 0; i < m->cap; i++)
			if (m->c[i].used) *mapref(&g, m->c[i].k, 1) = m->c[i].v;
		free(m->c);
		*m = g;
	}
	if (!m->cap) return NULL;
	for (uint32_t i = (k * 2654435761u) & (m->cap - 1);; i = (i + 1) & (m->cap - 1)) {
		if (m->c[i].used && m->c[i].k == k) return &m->c[i].v;
		if (!m->c[i].used) {
			if (!create) return NULL;
			m->c[i].used = 1; m->c[i].k = k; m->c[i].v = 0; m->n++;
			return &m->c[i].v;
		}
	}
}
static int32_t mapget(Map *m, uint32_t k) { int32_t *p = mapref(m, k, 0); return p ? *p : 0; }

/* ---- state ---- */
static int ready, opened, power;
static FILE *logfile;

static int32_t par[NPARAM][32];
static char *spar[NPARAM];
static int32_t plc_ch[8][32], wdog[2] = { 10, 100 }, plc_on, x_hw;
typedef struct { int read, enable, node, len, protocol, ip, port, eth; char target[128], internal[128]; } MTable;
static MTable mtab[8][64][2];

typedef struct { int used, status, date; char *text; char comment[129]; } Prog;
static Prog prog[NPROG];
static int32_t *emd[NPROG]; static int emd_rows[NPROG], emd_date[NPROG], emd_cur = -1, emd_rd;
static char *mdi;

static int mode, options, op_prog, ovr[2] = { 100, 100 };
static int alarm_no, alarm_info, hist[10], limit_hit[AXES];
static int16_t X[X_N], Y[Y_N], I[I_N], Q[Q_N], F[F_N], T[T_N], C[C_N], M[M_N], D[D_N];
static double L[L_N]; static int32_t E[E_N];
static int32_t ai[AI_N], ao[AO_N], spindle[SP_N];
static int32_t com[PORTS][10];
static int pw[2];

/* motion */
static double pos[AXES], tgt[AXES], spd[AXES], vel[AXES], maxerr[AXES], sumerr[AXES], start_pos[AXES];
static long nerr[AXES];
static int moving[AXES], rapid[AXES], over[AXES], homed[AXES];
static double last_t;
/* auto run: the started channel drives all axes */
static int run_state, run_ch, run_prog, run_line;   /* run_state: 0 stop, 1 run, 2 pause */
#define RUN_INDEX (run_line > 0 ? run_line - 1 : 0)        /* the line being run as a 0-based index, as FileStep reports it */
static char *run_text, *run_pos;
static double feed = 1000.0;                          /* mm/min */
/* motion profile */
static int prof_on, prof_axis, prof_out, prof_n; static double prof_t0, prof_samp;
static int32_t prof[200][3];

static double now(void) { struct timespec ts; clock_gettime(CLOCK_MONOTONIC, &ts); return ts.tv_sec + ts.tv_nsec / 1e9; }
static int oadate(void) { return (int)(time(NULL) / 86400 + 25569); }
static char axis_letter(int a) { int c = par[2][a]; return c >= 0 && c <= 9 ? "XYZUVWABCS"[c] : 0; }

static void logline(int code, const char *obj, const char *text)
{
	if (!logfile) return;
	struct timespec ts; clock_gettime(CLOCK_REALTIME, &ts);
	struct tm tm; localtime_r(&ts.tv_sec, &tm);
	fprintf(logfile, "%02d:%02d:%02d.%03ld [%d] %s : %s\n", tm.tm_hour, tm.tm_min, tm.tm_sec, ts.tv_nsec / 1000000, code, obj, text);
	fflush(logfile);
}

static void init_once(void)
{
	if (ready) return;
	ready = 1;
	par[1][0] = AXES;
	for (int a = 0; a < AXES; a++) par[2][a] = a;
	*mapref(&vt, 9902, 1) = 250101 * 1000 + 1;      /* OS version: date * 1000 + sub */
	*mapref(&vt, 424990, 1) = 250101 * 1000 + 1;
	for (int p = 0; p < PORTS; p++) com[p][0] = p == 0 ? 1 : 6;   /* RS-232, Ethernet */
	last_t = now();
}

/* Every entry holds one lock (released when it returns), so several communicators can share the device. */
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static void unlock(int *unused) { pthread_mutex_unlock(&mu); }
#define LOCKED __attribute__((cleanup(unlock))) int locked_ = pthread_mutex_lock(&mu)
#define NEED_OPEN LOCKED; if (!opened) return E_INIT_NOT; advance(); com[0][1]++; com[0][2]++

/* ---- motion ---- */
static void raise_alarm(int no, int axis)
{
	alarm_no = no; alarm_info = axis + 1;
	memmove(hist, hist + 1, 9 * sizeof(int));
	hist[9] = (par[2][axis] << 24) | no;
	char buf[64]; snprintf(buf, sizeof buf, "alarm %d axis %d", no, axis + 1);
	logline(no, "Alarm", buf);
}

static void stop_all(void)
{
	for (int a = 0; a < AXES; a++) { moving[a] = 0; vel[a] = 0; tgt[a] = pos[a]; }
}

/* Starts a move of one axis to t (clamped to the travel limit, remembering an overtravel). */
static void move_to(int a, double t, double v, int is_rapid)
{
	over[a] = t > LIMIT ? 1 : t < -LIMIT ? -1 : 0;
	start_pos[a] = pos[a];
	tgt[a] = over[a] > 0 ? LIMIT : over[a] < 0 ? -LIMIT : t;
	spd[a] = v; rapid[a] = is_rapid; moving[a] = 1; homed[a] = 0;
}

static int any_moving(void) { for (int a = 0; a < AXES; a++) if (moving[a]) return 1; return 0; }

static int run_next_line(void);

static double enc_err(int a) { return vel[a] * 0.002; }   /* following error: 2 ms lag */

/* velocity in ApiVelocityUnit: mm/min, rpm (10 mm per turn), mm/s, pulse/s */
static int conv_vel(double v, int unit)
{
	switch (unit) {
	case 0: return (int)lround(v * 60 / 1000);
	case 1: return (int)lround(v * 60 / 10000);
	case 2: return (int)lround(v / 1000);
	default: return (int)lround(v);
	}
}

/* speed along the path (all axes together), in mm/min */
static int path_vel(void)
{
	double v = 0;
	for (int a = 0; a < AXES; a++) v += vel[a] * vel[a];
	return conv_vel(sqrt(v), 0);
}

static void record_profile(double t0, double t1, double from)
{
	int a = prof_axis;
	for (double due; prof_on && prof_n < 200 && (due = prof_t0 + prof_n * prof_samp) <= t1; prof_n++) {
		double p = t1 > t0 && due > t0 ? from + (pos[a] - from) * (due - t0) / (t1 - t0) : pos[a], e = enc_err(a);
		double o = prof_out <= 3 ? conv_vel(vel[a], 0) : prof_out <= 5 ? conv_vel(vel[a], 1) : e;
		prof[prof_n][0] = (int)lround(p); prof[prof_n][1] = (int)lround(p - e); prof[prof_n][2] = (int)lround(o);
	}
}

/* Moves the axes up to now, in pieces that end where an axis arrives, so that the next program
   line starts at that moment. */
static void advance(void)
{
	double t = now(), ts = last_t;
	last_t = t;
	while (1) {
		double step = t - ts, from = pos[prof_axis];
		for (int a = 0; a < AXES; a++) {
			double v = spd[a] * ovr[rapid[a]] / 100.0;
			if (moving[a] && run_state != 2 && v > 0 && fabs(tgt[a] - pos[a]) / v < step) step = fabs(tgt[a] - pos[a]) / v;
		}
		for (int a = 0; a < AXES; a++) {
			if (!moving[a] || run_state == 2) { vel[a] = 0; continue; }
			double v = spd[a] * ovr[rapid[a]] / 100.0, d = tgt[a] - pos[a];
			vel[a] = d > 0 ? v : -v;
			if (fabs(d) > v * step + 1e-6) { pos[a] += vel[a] * step; continue; }
			pos[a] = tgt[a]; moving[a] = 0;
			if (over[a]) {
				limit_hit[a] = over[a];
				raise_alarm(over[a] > 0 ? ALARM_LIMIT_P : ALARM_LIMIT_N, a);
				stop_all(); run_state = 0;
			}
		}
		for (int a = 0; a < AXES; a++) {
			double e = fabs(enc_err(a));
			if (e > maxerr[a]) maxerr[a] = e;
			sumerr[a] += e; nerr[a]++;
		}
		record_profile(ts, ts + step, from);
		ts += step;
		for (int a = 0; a < AXES; a++) if (!moving[a]) vel[a] = 0;
		while (run_state == 1 && !any_moving())
			if (!run_next_line()) { run_state = 0; run_line = 0; }
		if (ts >= t - 1e-9 || !any_moving() || run_state == 2) break;
	}
	record_profile(ts, t, pos[prof_axis]);
	I[0] = (I[0] & ~0x70) | (run_state == 1 ? 0x50 : run_state == 2 ? 0x60 : 0);
}

/* Reads one line of the running program: axis words are absolute mm, F is mm/min, G0 is rapid. */
static int run_next_line(void)
{
	if (!run_pos || !*run_pos) return 0;
	char *end = strchr(run_pos, '\n');
	size_t n = end ? (size_t)(end - run_pos) : strlen(run_pos);
	char line[256]; if (n > 255) n = 255;
	memcpy(line, run_pos, n); line[n] = 0;
	run_pos = end ? end + 1 : run_pos + n;
	run_line++;
	double to[AXES]; int has = 0, is_rapid = 0;
	for (int a = 0; a < AXES; a++) to[a] = pos[a];
	for (char *p = line; *p && *p != ';' && *p != '('; p++) {
		char c = *p >= 'a' && *p <= 'z' ? *p - 32 : *p, *e;
		double v = strtod(p + 1, &e);
		if (e == p + 1 || c < 'A' || c > 'Z') continue;
		if (c == 'F') feed = v;
		else if (c == 'G' && v == 0) is_rapid = 1;
		else if (c == 'M' && (v == 2 || v == 30)) return 0;
		else for (int a = 0; a < AXES; a++) if (axis_letter(a) == c) { to[a] = v * 1000; has = 1; }
		p = e - 1;
	}
	if (has) {
		double len = 0;
		for (int a = 0; a < AXES; a++) len += (to[a] - pos[a]) * (to[a] - pos[a]);
		len = sqrt(len);
		double v = is_rapid ? RAPID_V : (feed > 0 ? feed : 1000.0) * 1000.0 / 60.0;
		for (int a = 0; a < AXES; a++)
			if (to[a] != pos[a]) move_to(a, to[a], v * fabs(to[a] - pos[a]) / len, is_rapid);
	}
	return 1;
}

/* ---- UTF-8 / UTF-16 ---- */
static size_t u8to16(const char *s, uint16_t *out)
{
	const unsigned char *p = (const unsigned char *)s;
	size_t n = 0;
	while (*p) {
		uint32_t c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		c &= more == 3 ? 0x07 : more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
		for (; more && (*p & 0xC0) == 0x80; more--) c = c << 6 | (*p++ & 0x3F);
		if (c >= 0x10000) {
			if (out) { out[n] = 0xD800 | ((c - 0x10000) >> 10); out[n + 1] = 0xDC00 | ((c - 0x10000) & 0x3FF); }
			n += 2;
		} else { if (out) out[n] = (uint16_t)c; n++; }
	}
	return n;
}

/* copies at most size bytes of s into buf and ends it (the marshaller gives capacity + 1 bytes) */
static void put_str(char *buf, int size, const char *s)
{
	if (!buf || size < 0) return;
	size_t n = strlen(s ? s : "");
	if (n > (size_t)size) n = size;
	memcpy(buf, s ? s : "", n); buf[n] = 0;
}

/* ======================= A. Session ======================= */
static void open_log(uint8_t useLog, const char *logPath, const char *sub)
{
	if (logfile) { fclose(logfile); logfile = NULL; }
	if (!useLog || !logPath || !*logPath) return;
	char dir[1024], file[1100];
	snprintf(dir, sizeof dir, "%s/%s", logPath, sub);
	for (char *p = dir + 1; *p; p++) if (*p == '/') { *p = 0; mkdir(dir, 0777); *p = '/'; }
	mkdir(dir, 0777);
	time_t t = time(NULL); struct tm tm; localtime_r(&t, &tm);
	snprintf(file, sizeof file, "%s/%04d%02d%02d.log", dir, tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday);
	logfile = fopen(file, "a");
}

int mcsInitBySerial(uint16_t port, uint32_t baud, uint8_t useLog, char *logPath)
{
	LOCKED;
	init_once();
	char sub[32]; snprintf(sub, sizeof sub, "COM%u", port);
	open_log(useLog, logPath, sub);
	opened = 1;
	logline(0, "Init", "serial session opened (stand-in)");
	return OK;
}

int mcsInitByEthernet(int32_t ip1, int32_t ip2, int32_t ip3, int32_t ip4, uint32_t port, uint16_t ethType, uint8_t useLog, char *logPath)
{
	LOCKED;
	init_once();
	char sub[32]; snprintf(sub, sizeof sub, "ETH%u", port);
	open_log(useLog, logPath, sub);
	opened = 1;
	logline(0, "Init", "ethernet session opened (stand-in, no socket)");
	return OK;
}

int mcsDestroy(void)
{
	LOCKED;
	if (!opened) return E_INIT_NOT;
	logline(0, "Destroy", "session closed");
	if (logfile) { fclose(logfile); logfile = NULL; }
	opened = 0;
	return OK;
}

int mcsSetTrySendCount(uint32_t n) { NEED_OPEN; return OK; }
int mcsSetTimeoutToReply(uint32_t t) { NEED_OPEN; return OK; }
int mcsGetApiVersion(void) { return 0x00010200; }
int mcsSetPowerStatus(void) { NEED_OPEN; power = 1; return OK; }
int mcsGetPowerStatus(int32_t *d) { NEED_OPEN; d[0] = power; return OK; }

/* ======================= B. System information ======================= */
int mcsGetFileSystem(int32_t *d) { NEED_OPEN; d[0] = 256; d[1] = 250; d[2] = CHANNELS; d[3] = AXES; return OK; }
int mcsGetHardwareVersion(int32_t *d) { NEED_OPEN; d[0] = 0x00021E07; return OK; }   /* 2.30.7: minor = product sub type of ProductInfo.xml (7: job programs) */
int mcsGetParameterSystem(int32_t *d) { NEED_OPEN; d[0] = 800; d[1] = 200; d[2] = 100; d[3] = 0; d[4] = 800; d[5] = 1000; return OK; }
int mcsGetComChannelSystem(int32_t *d) { NEED_OPEN; d[0] = PORTS; for (int p = 0; p < PORTS; p++) d[1 + p] = com[p][0]; return OK; }
int mcsGetPlcTimerCounterSystem(int32_t *d) { NEED_OPEN; int v[8] = { TP, TCNT, TC, TCNT, CP, TCNT, CC, TCNT }; memcpy(d, v, sizeof v); return OK; }
int mcsGetVariableSystem(int32_t *d) { NEED_OPEN; d[0] = 0; d[1] = 20000; d[2] = 200; d[3] = 7800; d[4] = E_N; return OK; }
int mcsGetPlcPointSystem(int32_t *d) { NEED_OPEN; int v[8] = { X_N, Y_N, I_N, Q_N, F_N, T_N, C_N, M_N }; memcpy(d, v, sizeof v); return OK; }
int mcsGetEtcSystem(int32_t *d) { NEED_OPEN; memset(d, 0, 10 * sizeof *d); d[0] = AI_N; d[1] = AO_N; d[2] = SP_N; d[5] = 3; return OK; }

/* ======================= C. Parameters ======================= */
int mcsReadParameter(uint32_t p, int32_t axis, int32_t *d)
{ NEED_OPEN; if (p >= NPARAM || axis < 0 || axis >= 32) return E_PARAM; d[0] = par[p][axis]; return OK; }
int mcsWriteParameter(uint32_t p, int32_t axis, int32_t v)
{ NEED_OPEN; if (p >= NPARAM || axis < 0 || axis >= 32) return E_PARAM; par[p][axis] = v; return OK; }
int mcsReadParameters(uint32_t p, int32_t *d)
{ NEED_OPEN; if (p >= NPARAM) return E_PARAM; memcpy(d, par[p], AXES * sizeof *d); return OK; }
int mcsWriteParameters(uint32_t p, int32_t *d)
{ NEED_OPEN; if (p >= NPARAM) return E_PARAM; memcpy(par[p], d, 32 * sizeof *d); return OK; }
int mcsReadStringParametersA(uint32_t p, char *buf, int32_t size)
{ NEED_OPEN; if (p >= NPARAM) return E_PARAM; put_str(buf, size, spar[p]); return OK; }
int mcsWriteStringParametersA(uint32_t p, char *s, int32_t len)
{ NEED_OPEN; if (p >= NPARAM) return E_PARAM; free(spar[p]); spar[p] = strdup(s ? s : ""); return OK; }
int mcsFlushFlashMemory(void) { NEED_OPEN; return OK; }

/* ======================= D. PLC communication ======================= */
int mcsGetPlcRuntime(int32_t *d)
{ NEED_OPEN; d[0] = plc_on ? 5 : 0; d[1] = plc_on ? 3 : 0; d[2] = plc_on ? 25 : 0; d[3] = plc_on ? 18 : 0; return OK; }
int mcsGetPlcWatchDog(int32_t *d) { NEED_OPEN; d[0] = wdog[0]; d[1] = wdog[1]; return OK; }
int mcsSetPlcWatchDog(int32_t *d) { NEED_OPEN; wdog[0] = d[0]; wdog[1] = d[1]; return OK; }
int mcsGetPlcComChannel(int32_t *d, uint8_t multi, int32_t port)
{ NEED_OPEN; if (port < 0 || port >= 8) return E_PARAM; memcpy(d, plc_ch[port], sizeof plc_ch[port]); return OK; }
int mcsSetPlcComChannel(int32_t *d, uint8_t multi, int32_t port)
{ NEED_OPEN; if (port < 0 || port >= 8) return E_PARAM; memcpy(plc_ch[port], d, sizeof plc_ch[port]); return OK; }

int mcsGetPlcMasterTable2(int32_t t, uint8_t *read, uint8_t *enable, int32_t *node, int32_t *len, char *target, char *internal,
	int32_t port, uint8_t multi, uint8_t eth, int32_t *protocol, int32_t *ip, int32_t *ipport, int32_t *ethType)
{
	NEED_OPEN;
	if (t < 0 || t >= 64 || port < 0 || port >= 8) return E_PARAM;
	MTable *m = &mtab[port][t][!!eth];
	*read = m->read; *enable = m->enable; *node = m->node; *len = m->len;
	put_str(target, 127, m->target); put_str(internal, 127, m->internal);
	*protocol = m->protocol; *ip = m->ip; *ipport = m->port; *ethType = m->eth;
	return OK;
}
int mcsSetPlcMasterTable2(int32_t t, uint8_t read, uint8_t enable, int32_t node, int32_t len, char *target, char *internal,
	int32_t port, uint8_t multi, uint8_t eth, int32_t protocol, int32_t ip, int32_t ipport, int32_t ethType)
{
	NEED_OPEN;
	if (t < 0 || t >= 64 || port < 0 || port >= 8) return E_PARAM;
	MTable *m = &mtab[port][t][!!eth];
	m->read = read; m->enable = enable; m->node = node; m->len = len;
	put_str(m->target, 127, target); put_str(m->internal, 127, internal);
	m->protocol = protocol; m->ip = ip; m->port = ipport; m->eth = ethType;
	return OK;
}

/* ======================= E. Programs ======================= */
static Prog *get_prog(int no) { return no >= 0 && no < NPROG && prog[no].used ? &prog[no] : NULL; }

/* Drops the EMD rows of a program (its emd_date stays). */
static void drop_emd(int no) { free(emd[no]); emd[no] = NULL; emd_rows[no] = 0; }

/* Empties a directory entry: its text, comment, status and EMD rows. */
static void delete_prog(int no) { free(prog[no].text); memset(&prog[no], 0, sizeof prog[no]); drop_emd(no); }

static void prog_info(int no, int32_t *info, char *comment)
{
	Prog *p = &prog[no];
	info[0] = no; info[1] = no; info[2] = p->status; info[3] = p->date; info[4] = (int)strlen(p->text) + emd_rows[no] * (AXES + 1) * 4;
	put_str(comment, 128, p->comment);
}

int mcsGetProgramInfoByDirectoryNo(int32_t dir, int32_t *info, char *comment)
{
	NEED_OPEN;
	for (int no = 0, k = 0; no < NPROG; no++)
		if (prog[no].used && ++k == dir) { prog_info(no, info, comment); return OK; }
	return E_DIR;
}
int mcsGetProgramInfoByFileNo(int32_t no, int32_t *info, char *comment)
{ NEED_OPEN; if (!get_prog(no)) return E_DIR; prog_info(no, info, comment); return OK; }
int mcsLockProgram(int32_t no)
{ NEED_OPEN; Prog *p = get_prog(no); if (!p) return E_DIR; p->status = p->status ? 0 : 1; return OK; }

static int save_prog(int no, char *text)
{
	if (no < 0 || no >= NPROG) return E_PARAM;
	Prog *p = &prog[no];
	if (p->used && p->status) { free(text); return E_LOGIC; }   /* locked */
	if (!p->used) p->comment[0] = 0;
	free(p->text);
	p->text = text; p->used = 1; p->date = oadate();
	drop_emd(no);
	return OK;
}

int mcsLoadProgram(int32_t no, void **bstr)
{
	NEED_OPEN;
	Prog *p = get_prog(no);
	if (!p) return E_DIR;
	size_t n = u8to16(p->text, NULL);
	char *b = malloc(4 + n * 2 + 2);
	*(uint32_t *)b = (uint32_t)(n * 2);
	u8to16(p->text, (uint16_t *)(b + 4));
	((uint16_t *)(b + 4))[n] = 0;
	*bstr = b + 4;
	return OK;
}
int mcsSaveProgramA(int32_t no, char *text, int32_t len) { NEED_OPEN; return save_prog(no, strdup(text ? text : "")); }
int mcsCompilePlcProgram(int32_t no) { NEED_OPEN; return get_prog(no) ? OK : E_DIR; }
int mcsDeleteProgram(int32_t no)
{
	NEED_OPEN;
	Prog *p = get_prog(no);
	if (!p) return E_DIR;
	if (p->status) return E_LOGIC;
	delete_prog(no);
	return OK;
}
int mcsSetProgramCommentA(int32_t no, char *comment, int32_t len)
{ NEED_OPEN; Prog *p = get_prog(no); if (!p) return E_DIR; put_str(p->comment, 128, comment); return OK; }
int mcsCopyProgram(int32_t src, int32_t dst)
{
	NEED_OPEN;
	Prog *p = get_prog(src);
	if (!p) return E_DIR;
	char comment[129]; strcpy(comment, p->comment);
	int r = save_prog(dst, strdup(p->text));
	if (r == OK) strcpy(prog[dst].comment, comment);
	return r;
}
int mcsInitProgram(void)
{
	NEED_OPEN;
	for (int i = 0; i < NPROG; i++) delete_prog(i);
	return OK;
}

/* ======================= F. EMD programs (rows of cmd + one value per axis) ======================= */
/* A job program is a directory entry like a text program (empty text, its rows in emd[]), made when
   it is opened: listed, commented, locked and deleted by its file number. */
int mcsOpenEmdProgram(int32_t no)
{
	NEED_OPEN;
	if (no < 0 || no >= NPROG) return E_PARAM;
	if (!prog[no].used) { prog[no].used = 1; prog[no].text = strdup(""); prog[no].date = oadate(); }
	emd_cur = no; emd_rd = 0;
	return OK;
}
int mcsCloseEmdProgram(void) { NEED_OPEN; emd_cur = -1; return OK; }
int mcsReadEmdProgramLine(int32_t *d, int32_t count)
{
	NEED_OPEN;
	if (emd_cur < 0) return E_LOGIC;
	if (emd_rd >= emd_rows[emd_cur]) return E_DIR;
	memset(d, 0, count * sizeof *d);
	memcpy(d, emd[emd_cur] + emd_rd++ * (AXES + 1), (count < AXES + 1 ? count : AXES + 1) * sizeof *d);
	return OK;
}
int mcsWriteEmdProgramLine(int32_t *d, int32_t count)
{
	NEED_OPEN;
	if (emd_cur < 0 || prog[emd_cur].status) return E_LOGIC;
	int r = emd_rows[emd_cur]++;
	emd[emd_cur] = realloc(emd[emd_cur], emd_rows[emd_cur] * (AXES + 1) * sizeof(int32_t));
	memset(emd[emd_cur] + r * (AXES + 1), 0, (AXES + 1) * sizeof(int32_t));
	memcpy(emd[emd_cur] + r * (AXES + 1), d, (count < AXES + 1 ? count : AXES + 1) * sizeof *d);
	emd_date[emd_cur] = prog[emd_cur].date = oadate();
	return OK;
}
int mcsDeleteEmdProgram(int32_t no)
{
	NEED_OPEN;
	if (no < 0 || no >= NPROG) return E_PARAM;
	if (prog[no].status) return E_LOGIC;
	delete_prog(no);
	return OK;
}
int mcsGetEmdProgramEtc(int32_t *d)
{ NEED_OPEN; if (emd_cur < 0) return E_LOGIC; memset(d, 0, 9 * sizeof *d); d[0] = emd_rows[emd_cur]; d[1] = emd_date[emd_cur]; return OK; }

/* ======================= G. Operation ======================= */
int mcsSetOperationProgramNumber(int32_t no) { NEED_OPEN; if (no < 0 || no >= NPROG) return E_PARAM; op_prog = no; return OK; }

int mcsGetOperationProgramChannel(int32_t *d)
{
	NEED_OPEN;
	memset(d, 0, (1 + 2 * CHANNELS) * sizeof *d);
	d[1] = op_prog;   /* a stopped first channel shows the selected operation program */
	if (run_state) { d[0] = run_state << (run_ch * 4); d[1 + run_ch * 2] = run_prog; d[2 + run_ch * 2] = RUN_INDEX; }
	return OK;
}
int mcsGetOperationProgramChannelEx(int32_t ch, int32_t *d)
{
	NEED_OPEN;
	if (ch < 0 || ch >= CHANNELS) return E_PARAM;
	int mine = run_state && ch == run_ch;
	d[0] = ch; d[1] = mine ? run_state : 0; d[2] = mine ? run_prog : ch == 0 ? op_prog : 0; d[3] = mine ? RUN_INDEX : 0;
	d[4] = d[5] = mine ? path_vel() : 0;
	return OK;
}
int mcsGetOperationMode(int32_t *d) { NEED_OPEN; d[0] = mode; return OK; }
int mcsSetOperationMode(uint32_t m) { NEED_OPEN; if (m > 7) return E_PARAM; mode = (int)m; return OK; }
int mcsGetOperationOption(int32_t *d)
{ NEED_OPEN; d[0] = options | (plc_on ? 0x5000 : 0) | (x_hw ? 0x800 : 0); d[1] = op_prog; d[2] = ovr[0]; d[3] = ovr[1]; return OK; }
int mcsSetOperationOption(int32_t o) { NEED_OPEN; options = o & 0x1FF; return OK; }
int mcsSetOverride(int32_t *d)
{ NEED_OPEN; if (d[0] < 0 || d[0] > 200 || d[1] < 0 || d[1] > 200) return E_PARAM; ovr[0] = d[0]; ovr[1] = d[1]; return OK; }

int mcsGetETC(int32_t *d)
{
	NEED_OPEN;
	d[0] = path_vel(); d[1] = RUN_INDEX; d[2] = alarm_no; d[3] = alarm_info;
	d[4] = prof_on ? (prof_n < 200 ? 4 : 5) : 0;   /* profile: 0 stop, 4 capturing, 5 complete */
	return OK;
}

int mcsResetOperation(int32_t ch)
{
	NEED_OPEN;
	stop_all();
	run_state = 0; run_line = 0;
	alarm_no = alarm_info = 0;
	memset(limit_hit, 0, sizeof limit_hit);
	I[0] &= ~0x70;
	return OK;
}

/* An EMD job program runs row by row: the first cells of a row are the axis targets (units), at F600. */
static const char *emd_text(int no)
{
	static char *t;
	if (no < 0 || no >= NPROG || !emd_rows[no]) return NULL;
	free(t); t = calloc(emd_rows[no], 96);
	char *p = t;
	for (int r = 0; r < emd_rows[no]; r++) {
		int32_t *c = emd[no] + r * (AXES + 1) + 1;
		p += sprintf(p, "G01 X%.3f Y%.3f Z%.3f U%.3f F600\n", c[0] / 1000.0, c[1] / 1000.0, c[2] / 1000.0, c[3] / 1000.0);
	}
	return t;
}

int mcsStartAutoOperation(int32_t ch)
{
	NEED_OPEN;
	if (ch < 0 || ch > CHANNELS) return E_PARAM;                  /* channel number 1..n, 0 = the first */
	if (run_state == 2) { run_state = 1; advance(); return OK; }   /* resume */
	if (run_state == 1) return OK;
	const char *text = mode == 5 ? mdi : (emd_text(op_prog) ?: (get_prog(op_prog) ? prog[op_prog].text : NULL));
	if (!text) return E_DIR;
	free(run_text); run_pos = run_text = strdup(text); run_line = 0; run_prog = mode == 5 ? 0 : op_prog; run_ch = ch ? ch - 1 : 0; run_state = 1;
	advance();
	return OK;
}
int mcsStopAutoOperation(int32_t ch)
{
	NEED_OPEN;
	if (run_state == 1) run_state = 2;    /* feed hold: axes halt where they are, start resumes */
	advance();
	return OK;
}

int mcsStartJogOperation(int32_t axis, uint8_t dir)
{
	NEED_OPEN;
	if (axis == 111) {                                         /* origin return of all axes */
		for (int a = 0; a < AXES; a++) { move_to(a, 0, RAPID_V, 1); homed[a] = 1; }
		return OK;
	}
	if (axis < 0 || axis >= AXES) return E_PARAM;
	move_to(axis, dir ? 1e12 : -1e12, JOG_V, 0);
	return OK;
}
int mcsStopJogOperation(void) { NEED_OPEN; stop_all(); return OK; }
int mcsStartStepOperation(int32_t mask, int32_t dist)
{
	NEED_OPEN;
	for (int a = 0; a < AXES && a < 16; a++) {
		int sh = a < 8 ? a : a + 8;
		if (mask & (1u << sh)) move_to(a, pos[a] + dist, JOG_V, 0);
		else if (mask & (1u << (sh + 8))) move_to(a, pos[a] - dist, JOG_V, 0);
	}
	return OK;
}
int mcsSetMpgPort(int32_t axis) { NEED_OPEN; return OK; }
int mcsSetMpgMultiply(int32_t m) { NEED_OPEN; return OK; }
int mcsSaveMdiProgramA(char *text, int32_t len) { NEED_OPEN; free(mdi); mdi = strdup(text ? text : ""); return OK; }

/* ======================= H. Motion monitoring ======================= */
int mcsGetVelocity(int32_t *d, int32_t unit, int32_t type)
{ NEED_OPEN; for (int a = 0; a < AXES; a++) d[a] = conv_vel(vel[a], unit); return OK; }
int mcsGetPosition(int32_t *d) { NEED_OPEN; for (int a = 0; a < AXES; a++) d[a] = (int)lround(pos[a]); return OK; }
int mcsGetMachinePosition(int32_t *d) { NEED_OPEN; for (int a = 0; a < AXES; a++) d[a] = (int)lround(pos[a]); return OK; }
int mcsGetEncorderPosition(int32_t *d, int32_t type)
{
	NEED_OPEN;
	for (int a = 0; a < AXES; a++)
		d[a] = (int)lround(type <= 1 ? enc_err(a) : pos[a] - enc_err(a));   /* 0/1 error, 2/3 encoder */
	return OK;
}
int mcsGetAuxPosition(int32_t *d) { NEED_OPEN; for (int a = 0; a < AXES; a++) d[a] = (int)lround(moving[a] ? start_pos[a] : pos[a]); return OK; }
int mcsGetDistancePosition(int32_t *d) { NEED_OPEN; for (int a = 0; a < AXES; a++) d[a] = (int)lround(moving[a] ? tgt[a] - pos[a] : 0); return OK; }
int mcsGetMaxMoveErrorValue(int32_t *d) { NEED_OPEN; for (int a = 0; a < AXES; a++) d[a] = (int)lround(maxerr[a]); return OK; }
int mcsGetAvgMoveErrorValue(int32_t *d) { NEED_OPEN; for (int a = 0; a < AXES; a++) d[a] = nerr[a] ? (int)lround(sumerr[a] / nerr[a]) : 0; return OK; }
int mcsGetAxisIoData(int32_t *d)
{
	NEED_OPEN;
	for (int a = 0; a < AXES; a++)
		d[a] = (power ? 0x03 : 0) | (homed[a] && pos[a] == 0 ? 0x08 : 0) | (limit_hit[a] > 0 ? 0x10 : 0) | (limit_hit[a] < 0 ? 0x20 : 0);
	return OK;
}

static int io_range(int first, int count, int n) { return first >= 0 && count >= 0 && first + count <= n; }
int mcsGetAnalogInput(int32_t *d, int32_t f, int32_t n) { NEED_OPEN; if (!io_range(f, n, AI_N)) return E_PARAM; memcpy(d, ai + f, n * 4); return OK; }
int mcsGetAnalogOutput(int32_t *d, int32_t f, int32_t n) { NEED_OPEN; if (!io_range(f, n, AO_N)) return E_PARAM; memcpy(d, ao + f, n * 4); return OK; }
int mcsGetSpindle(int32_t *d, int32_t f, int32_t n) { NEED_OPEN; if (!io_range(f, n, SP_N)) return E_PARAM; memcpy(d, spindle + f, n * 4); return OK; }
int mcsSetAnalogInput(int32_t *d, int32_t f, int32_t n) { NEED_OPEN; if (!io_range(f, n, AI_N)) return E_PARAM; memcpy(ai + f, d, n * 4); return OK; }
int mcsSetAnalogOutput(int32_t *d, int32_t f, int32_t n) { NEED_OPEN; if (!io_range(f, n, AO_N)) return E_PARAM; memcpy(ao + f, d, n * 4); return OK; }
int mcsSetSpindle(int32_t *d, int32_t f, int32_t n) { NEED_OPEN; if (!io_range(f, n, SP_N)) return E_PARAM; memcpy(spindle + f, d, n * 4); return OK; }

/* ======================= I. COM ports: [0] type, [1] sent, [2] received, [3] receive errors ======================= */
int mcsGetComPortStatus(int32_t *d, int32_t bufSize, int32_t first, int32_t count)
{
	NEED_OPEN;
	if (!io_range(first, count, PORTS) || bufSize < count * 10) return E_PARAM;
	memcpy(d, com[first], count * 10 * sizeof *d);
	return OK;
}
int mcsSetComPortSendCount(int32_t v, int32_t p) { NEED_OPEN; if (p < 0 || p >= PORTS) return E_PARAM; com[p][1] = v; return OK; }
int mcsSetComPortRecvCount(int32_t v, int32_t p) { NEED_OPEN; if (p < 0 || p >= PORTS) return E_PARAM; com[p][2] = v; return OK; }
int mcsSetComPortErrorRecvCount(int32_t v, int32_t p) { NEED_OPEN; if (p < 0 || p >= PORTS) return E_PARAM; com[p][3] = v; return OK; }
int mcsClearComPortAllCounts(int32_t p) { NEED_OPEN; if (p < 0 || p >= PORTS) return E_PARAM; com[p][1] = com[p][2] = com[p][3] = 0; return OK; }

/* ======================= J. Motion profile ======================= */
/* cmd: 2 stops; (output << 16) | 1 starts (output 1 HW command velocity, 2 command velocity,
   3 actual velocity, 4 command rpm, 5 actual rpm, 6 position error). */
int mcsSetMotionProfileState(int32_t axis, int32_t sampling, int32_t cmd)
{
	NEED_OPEN;
	if (cmd == 2) { prof_on = 0; return OK; }
	if (axis < 0 || axis >= AXES || (cmd & 0xFFFF) != 1 || (cmd >> 16) < 1 || (cmd >> 16) > 6) return E_PARAM;
	prof_on = 1; prof_axis = axis; prof_out = cmd >> 16; prof_n = 0;
	prof_samp = (sampling > 0 ? sampling : 1) / 1000.0; prof_t0 = now();
	return OK;
}
/* Message i holds sample i, taken at start + i * sampling: [0] command, [1] actual position, [2] output. */
int mcsGetMotionProfileData(int32_t *d, int32_t index)
{
	NEED_OPEN;
	if (index < 0 || index >= 200) return E_PARAM;
	double w = prof_on && prof_n <= index ? prof_t0 + index * prof_samp - now() : 0;
	if (w > 0) { struct timespec ts = { (time_t)w, (long)((w - (time_t)w) * 1e9) }; nanosleep(&ts, NULL); }
	advance();
	memset(d, 0, 32 * sizeof *d);
	if (index < prof_n) memcpy(d, prof[index], sizeof prof[index]);
	return OK;
}

/* ======================= K. Variables and points ======================= */
int mcsGetLVariableP(int32_t addr, double *d, char **hex)
{
	NEED_OPEN;
	if (addr < 0 || addr >= L_N) return E_PARAM;
	for (int i = 0; i < 10; i++) {
		d[i] = addr + i < L_N ? L[addr + i] : 0;
		if (hex && hex[i]) { uint64_t b; memcpy(&b, &d[i], 8); snprintf(hex[i], 17, "%016llX", (unsigned long long)b); }
	}
	return OK;
}
int mcsSetLVariable(int32_t addr, double v) { NEED_OPEN; if (addr < 0 || addr >= L_N) return E_PARAM; L[addr] = v; return OK; }
int mcsGetEVariable(int32_t addr, int32_t *d)
{ NEED_OPEN; if (addr < 0 || addr >= E_N) return E_PARAM; for (int i = 0; i < 10; i++) d[i] = addr + i < E_N ? E[addr + i] : 0; return OK; }
int mcsSetEVariable(int32_t addr, int32_t v) { NEED_OPEN; if (addr < 0 || addr >= E_N) return E_PARAM; E[addr] = v; return OK; }

static void get_words(int32_t *d, const int16_t *area, int n, int addr, int count)
{ for (int i = 0; i < count; i++) d[i] = addr + i >= 0 && addr + i < n ? (uint16_t)area[addr + i] : 0; }

static int set_word(int16_t *area, int n, int addr, int bit, int v)
{
	if (addr < 0 || addr >= n || bit < 0 || bit > 16) return E_PARAM;
	if (bit == 16) area[addr] = (int16_t)v;
	else if (v) area[addr] |= (int16_t)(1 << bit);
	else area[addr] &= (int16_t)~(1 << bit);
	return OK;
}

int mcsGetXyPoint(int32_t x, int32_t y, int32_t *d) { NEED_OPEN; get_words(d, X, X_N, x, 6); get_words(d + 6, Y, Y_N, y, 6); return OK; }
int mcsGetIqPoint(int32_t i, int32_t q, int32_t *d) { NEED_OPEN; get_words(d, I, I_N, i, 6); get_words(d + 6, Q, Q_N, q, 6); return OK; }
int mcsGetMPoint(int32_t addr, int32_t *d) { NEED_OPEN; get_words(d, M, M_N, addr, 14); return OK; }
int mcsGetDPoint(int32_t addr, int32_t *d) { NEED_OPEN; get_words(d, D, D_N, addr, 14); return OK; }
int mcsGetTcfPoint(int32_t f, int32_t tptc, int32_t cpcc, int32_t tc, int32_t *d)
{
	NEED_OPEN;
	get_words(d, F, F_N, f, 2);
	for (int i = 0; i < 4; i++) {
		int k = tc + i;
		d[2 + i] = k < 0 ? 0 : k < T_N ? (uint16_t)T[k] : k - T_N < C_N ? (uint16_t)C[k - T_N] : 0;
	}
	get_words(d + 6, D, D_N, TP + tptc, 4);
	get_words(d + 10, D, D_N, TC + tptc, 4);
	get_words(d + 14, D, D_N, CP + cpcc, 4);
	get_words(d + 18, D, D_N, CC + cpcc, 4);
	return OK;
}
int mcsSetXPoint(int32_t a, int32_t b, int32_t v) { NEED_OPEN; return set_word(X, X_N, a, b, v); }
int mcsSetYPoint(int32_t a, int32_t b, int32_t v) { NEED_OPEN; return set_word(Y, Y_N, a, b, v); }
int mcsSetQPoint(int32_t a, int32_t b, int32_t v) { NEED_OPEN; return set_word(Q, Q_N, a, b, v); }
int mcsSetMPoint(int32_t a, int32_t b, int32_t v) { NEED_OPEN; return set_word(M, M_N, a, b, v); }
int mcsSetDPoint(int32_t a, int32_t b, int32_t v) { NEED_OPEN; return set_word(D, D_N, a, b, v); }
int mcsSetFPoint(int32_t a, int32_t b, int32_t v) { NEED_OPEN; return set_word(F, F_N, a, b, v); }
int mcsSetTPoint(int32_t a, int32_t b, int32_t v) { NEED_OPEN; return set_word(T, T_N, a, b, v); }
int mcsSetCPoint(int32_t a, int32_t b, int32_t v) { NEED_OPEN; return set_word(C, C_N, a, b, v); }
/* The program's PLC switches (FormPlcPoint) send the first flag as the inverse of the run switch
 * once the click has flipped it, so a set flag stops the PLC programs and a clear one runs them;
 * xUpdate set means the X points are written by software (0x800 "X by hardware" cleared). */
int mcsSetPlcAction(uint8_t stop, uint8_t xUpdate) { NEED_OPEN; plc_on = !stop; x_hw = !xUpdate; return OK; }

/* ======================= L. Virtual table, system memory ======================= */
int mcsGetDataFromVirtualTable(uint32_t addr, uint32_t n, int32_t *d, uint8_t isWord)
{ NEED_OPEN; for (uint32_t i = 0; i < n; i++) d[i] = mapget(&vt, addr + i); return OK; }
int mcsFillDataToVirtualTable(uint32_t addr, uint32_t n, int32_t v)
{ NEED_OPEN; for (uint32_t i = 0; i < n; i++) *mapref(&vt, addr + i, 1) = v; return OK; }
int mcsGetMultiDataFromVirtualTable(uint32_t k, uint32_t *addr, uint32_t *counts, int32_t **bufs)
{ NEED_OPEN; for (uint32_t i = 0; i < k; i++) for (uint32_t j = 0; j < counts[i]; j++) bufs[i][j] = mapget(&vt, addr[i] + j); return OK; }
int mcsSetMultiDataToVirtualTable(uint32_t k, uint32_t *addr, uint32_t *counts, int32_t **bufs)
{ NEED_OPEN; for (uint32_t i = 0; i < k; i++) for (uint32_t j = 0; j < counts[i]; j++) *mapref(&vt, addr[i] + j, 1) = bufs[i][j]; return OK; }

/* system memory is byte addressed, one 32-bit word per 4 bytes */
int mcsGetDataFromSystemMemory(int32_t addr, int32_t *d) { NEED_OPEN; d[0] = mapget(&sysmem, (uint32_t)addr >> 2); return OK; }
int mcsGetDataFromSystemMemoryEx(int32_t addr, int32_t n, int32_t *d)
{ NEED_OPEN; if (n < 0 || n > 32) return E_PARAM; for (int i = 0; i < n; i++) d[i] = mapget(&sysmem, ((uint32_t)addr >> 2) + i); return OK; }
int mcsSetDataToSystemMemory(int32_t addr, int32_t *v) { NEED_OPEN; *mapref(&sysmem, (uint32_t)addr >> 2, 1) = v[0]; return OK; }

/* ======================= M. Alarms: 10 slots, slot 9 newest, (axis code << 24) | alarm ======================= */
int mcsGetAlarmHistroy(int32_t n, int32_t *d) { NEED_OPEN; if (n < 0 || n > 9) return E_PARAM; d[0] = n; d[1] = hist[n]; return OK; }
int mcsInitAlarmHistroy(int32_t n) { NEED_OPEN; if (n < 0 || n > 9) return E_PARAM; hist[n] = 0; return OK; }
int mcsGetErrorOccuredProgramCode(char *buf, int32_t size)
{
	NEED_OPEN;
	char line[128] = "";
	if (run_pos && run_line) snprintf(line, sizeof line, "N%d", run_line);
	put_str(buf, size - 1, line);
	return OK;
}

/* ======================= N. Passwords: bits 0..15 password, bit 16 locked ======================= */
int mcsGetLockPasswordEx(int32_t *d) { NEED_OPEN; for (int i = 0; i < 2; i++) d[i] = pw[i] | (pw[i] ? 0x10000 : 0); return OK; }
int mcsSetLockPasswordEx(int32_t r, int32_t w) { NEED_OPEN; pw[0] = r & 0xFFFF; pw[1] = w & 0xFFFF; return OK; }
