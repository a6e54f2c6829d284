/*
 * Stands in for EMotionProjectManager.dll, the maker's native project store that
 * 002_ValmeVan/src/EMotionProjectManager.cs calls through DllImport (built as
 * libEMotionProjectManager.so, which Mono finds for "EMotionProjectManager.dll").
 *
 * A project is the folder <parent>/<name> holding <name>.eproj. The .eproj keeps the devices
 * (name, eDeviceInfo, eDeviceInterface) and the accounts (name, eAccountInfo) as fixed records
 * behind a small header, and is rewritten on every change. Each device owns the folders
 * <project>/<device>/{Config,Workspace,Log}. Return values are the eProjApiErrorCode codes.
 */
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define NAME_LEN 64

/* Error codes (eProjApiErrorCode) */
enum {
	Success = 0, NullArgument = 11, NameOverflow = 201,
	FileFailedCreate = 300, FileNotExist = 302, FileNotOpen = 303,
	FileInvalidProjectInfo = 311, WorkspacePathOverflow = 600,
	LogPathOverflow = 700, ConfigPathOverflow = 800, FullPathOverflow = 1000,
	FullPathAlreadyExist = 1001, FullPathNotExist = 1002,
	DbDeviceNotOpen = 5102, DbDeviceFailedWrite = 5110, DbDeviceAlreadyAdd = 5140, DbDeviceNotFound = 5141,
	DbAccountNotOpen = 5902, DbAccountFailedWrite = 5910, DbAccountAlreadyAdd = 5940, DbAccountNotFound = 5941
};

/* Layouts as marshalled by EMotionProjectManager.cs (208, 332 and 172 bytes) */
typedef struct { uint8_t subType, middleType, reserved, mainType; } eProductId;
typedef struct {
	eProductId productId;
	int32_t swType, axisCount, motorSize, inputCount, outputCount;
	char fileName[64];
	int32_t reserved[30];
} eDeviceInfo;
typedef struct { int32_t values[83]; } eDeviceInterface;
typedef struct { uint8_t password[128]; int32_t accessLevel; int32_t reserved[10]; } eAccountInfo;

typedef struct { char name[NAME_LEN]; eDeviceInfo info; eDeviceInterface intf; } Device;
typedef struct { char name[NAME_LEN]; eAccountInfo info; } Account;
typedef struct { char magic[4]; int32_t version, deviceCount, accountCount; } Header;

static const char Magic[4] = { 'E', 'P', 'R', 'J' };

static int isOpen;
static char projDir[PATH_MAX];
static char projFile[PATH_MAX];
static Device *devices;
static int deviceCount;
static Account *accounts;
static int accountCount;

static int IsDirectory(const char *path)
{
	struct stat st;
	return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

/* Copies src into buf, or returns overflow when it does not fit. */
static int CopyOut(const char *src, char *buf, int size, int overflow)
{
	if (!buf) return NullArgument;
	if ((int)strlen(src) + 1 > size) return overflow;
	strcpy(buf, src);
	return Success;
}

static int WriteProject(void)
{
	FILE *f = fopen(projFile, "wb");
	Header h;
	int ok;
	if (!f) return 0;
	memcpy(h.magic, Magic, 4);
	h.version = 1;
	h.deviceCount = deviceCount;
	h.accountCount = accountCount;
	ok = fwrite(&h, sizeof h, 1, f) == 1
		&& fwrite(devices, sizeof(Device), deviceCount, f) == (size_t)deviceCount
		&& fwrite(accounts, sizeof(Account), accountCount, f) == (size_t)accountCount;
	return fclose(f) == 0 && ok;
}

static void FreeProject(void)
{
	free(devices);
	free(accounts);
	devices = NULL;
	accounts = NULL;
	deviceCount = accountCount = 0;
	isOpen = 0;
}

static void DevicePath(const Device *d, const char *sub, char *out, size_t size)
{
	snprintf(out, size, "%s/%s%s%s", projDir, d->name, sub ? "/" : "", sub ? sub : "");
}

static void MakeDeviceFolders(const Device *d)
{
	static const char *subs[] = { NULL, "Config", "Workspace", "Log" };
	char path[PATH_MAX];
	int i;
	for (i = 0; i < 4; i++) {
		DevicePath(d, subs[i], path, sizeof path);
		mkdir(path, 0777);
	}
}

static Device *FindDevice(const char *name)
{
	int i;
	for (i = 0; name && i < deviceCount; i++)
		if (strcmp(devices[i].name, name) == 0) return &devices[i];
	return NULL;
}

static Account *FindAccount(const char *name)
{
	int i;
	for (i = 0; name && i < accountCount; i++)
		if (strcmp(accounts[i].name, name) == 0) return &accounts[i];
	return NULL;
}

/* Copies a name into a record, or returns the error for a missing or too long one. */
static int SetName(char *dst, const char *name)
{
	if (!name || !*name) return NullArgument;
	if (strlen(name) >= NAME_LEN) return NameOverflow;
	memset(dst, 0, NAME_LEN);
	strcpy(dst, name);
	return Success;
}

/* ---------------- project ---------------- */

int eProjCreateProject(const char *parentPath, const char *name)
{
	char dir[PATH_MAX], file[PATH_MAX];
	Header h = { { 0 }, 1, 0, 0 };
	FILE *f;
	if (!parentPath || !name || !*name) return NullArgument;
	if (strlen(name) >= NAME_LEN) return NameOverflow;
	if (!IsDirectory(parentPath)) return FullPathNotExist;
	if ((size_t)snprintf(dir, sizeof dir, "%s/%s", parentPath, name) >= sizeof dir
		|| (size_t)snprintf(file, sizeof file, "%s/%s.eproj", dir, name) >= sizeof file)
		return FullPathOverflow;
	if (access(dir, F_OK) == 0) return FullPathAlreadyExist;
	if (mkdir(dir, 0777) != 0) return FileFailedCreate;
	f = fopen(file, "wb");
	if (!f) return FileFailedCreate;
	memcpy(h.magic, Magic, 4);
	fwrite(&h, sizeof h, 1, f);
	return fclose(f) == 0 ? Success : FileFailedCreate;
}

int eProjOpenProject(const char *dirPath, const char *name)
{
	char file[PATH_MAX];
	Header h;
	FILE *f;
	int i, ok;
	if (!dirPath || !name || !*name) return NullArgument;
	if (strlen(name) >= NAME_LEN) return NameOverflow;
	if ((size_t)snprintf(file, sizeof file, "%s/%s.eproj", dirPath, name) >= sizeof file) return FullPathOverflow;
	FreeProject();
	f = fopen(file, "rb");
	if (!f) return FileNotExist;
	ok = fread(&h, sizeof h, 1, f) == 1 && memcmp(h.magic, Magic, 4) == 0
		&& h.deviceCount >= 0 && h.accountCount >= 0;
	if (ok) {
		devices = calloc(h.deviceCount + 1, sizeof(Device));
		accounts = calloc(h.accountCount + 1, sizeof(Account));
		ok = devices && accounts
			&& fread(devices, sizeof(Device), h.deviceCount, f) == (size_t)h.deviceCount
			&& fread(accounts, sizeof(Account), h.accountCount, f) == (size_t)h.accountCount;
	}
	fclose(f);
	if (!ok) {
		FreeProject();
		return FileInvalidProjectInfo;
	}
	deviceCount = h.deviceCount;
	accountCount = h.accountCount;
	if (!realpath(dirPath, projDir)) strcpy(projDir, dirPath);
	snprintf(projFile, sizeof projFile, "%s/%s.eproj", projDir, name);
	isOpen = 1;
	for (i = 0; i < deviceCount; i++) MakeDeviceFolders(&devices[i]);
	return Success;
}

int eProjCloseProject(void)
{
	if (!isOpen) return FileNotOpen;
	FreeProject();
	return Success;
}

/* ---------------- devices ---------------- */

int eProjAddDevice(const char *name, const eDeviceInfo *info, const eDeviceInterface *intf)
{
	Device d, *grown;
	int ret;
	if (!isOpen) return DbDeviceNotOpen;
	if (!info || !intf) return NullArgument;
	if ((ret = SetName(d.name, name)) != Success) return ret;
	if (FindDevice(d.name)) return DbDeviceAlreadyAdd;
	grown = realloc(devices, (deviceCount + 1) * sizeof(Device));
	if (!grown) return DbDeviceFailedWrite;
	devices = grown;
	d.info = *info;
	d.intf = *intf;
	devices[deviceCount++] = d;
	MakeDeviceFolders(&d);
	return WriteProject() ? Success : DbDeviceFailedWrite;
}

int eProjSetDeviceInterface(const char *name, const eDeviceInterface *intf)
{
	Device *d;
	if (!isOpen) return DbDeviceNotOpen;
	if (!(d = FindDevice(name))) return DbDeviceNotFound;
	if (!intf) return NullArgument;
	d->intf = *intf;
	return WriteProject() ? Success : DbDeviceFailedWrite;
}

int eProjGetDeviceCount(int *count)
{
	if (!count) return NullArgument;
	*count = isOpen ? deviceCount : 0;
	return isOpen ? Success : DbDeviceNotOpen;
}

/* The caller sized the arrays from the last eProjGetDeviceCount; names are written into its buffers. */
int eProjGetDeviceList(int *count, char **names, eDeviceInfo **infos, eDeviceInterface **intfs)
{
	int i;
	if (!isOpen) return DbDeviceNotOpen;
	if (!count) return NullArgument;
	for (i = 0; i < deviceCount; i++) {
		if (names && names[i]) { strncpy(names[i], devices[i].name, NAME_LEN - 1); names[i][NAME_LEN - 1] = 0; }
		if (infos && infos[i]) *infos[i] = devices[i].info;
		if (intfs && intfs[i]) *intfs[i] = devices[i].intf;
	}
	*count = deviceCount;
	return Success;
}

static int GetDeviceFolder(const char *name, const char *sub, char *buf, int size, int overflow)
{
	char path[PATH_MAX];
	Device *d;
	if (!isOpen) return DbDeviceNotOpen;
	if (!(d = FindDevice(name))) return DbDeviceNotFound;
	DevicePath(d, sub, path, sizeof path);
	return CopyOut(path, buf, size, overflow);
}

int eProjGetWorkspacePath(const char *name, char *buf, int size)
{
	return GetDeviceFolder(name, "Workspace", buf, size, WorkspacePathOverflow);
}

int eProjGetConfigPath(const char *name, char *buf, int size)
{
	return GetDeviceFolder(name, "Config", buf, size, ConfigPathOverflow);
}

int eProjGetLogPath(const char *name, char *buf, int size)
{
	return GetDeviceFolder(name, "Log", buf, size, LogPathOverflow);
}

/* ---------------- accounts ---------------- */

int eProjAddAccount(const char *name, const eAccountInfo *info)
{
	Account a, *grown;
	int ret;
	if (!isOpen) return DbAccountNotOpen;
	if (!info) return NullArgument;
	if ((ret = SetName(a.name, name)) != Success) return ret;
	if (FindAccount(a.name)) return DbAccountAlreadyAdd;
	grown = realloc(accounts, (accountCount + 1) * sizeof(Account));
	if (!grown) return DbAccountFailedWrite;
	accounts = grown;
	a.info = *info;
	accounts[accountCount++] = a;
	return WriteProject() ? Success : DbAccountFailedWrite;
}

int eProjRemoveAccount(const char *name)
{
	Account *a;
	if (!isOpen) return DbAccountNotOpen;
	if (!(a = FindAccount(name))) return DbAccountNotFound;
	memmove(a, a + 1, (accounts + accountCount - (a + 1)) * sizeof(Account));
	accountCount--;
	return WriteProject() ? Success : DbAccountFailedWrite;
}

int eProjRemoveAllAccounts(void)
{
	if (!isOpen) return DbAccountNotOpen;
	accountCount = 0;
	return WriteProject() ? Success : DbAccountFailedWrite;
}

int eProjGetAccountInfo(const char *name, eAccountInfo *out)
{
	Account *a;
	if (!isOpen) return DbAccountNotOpen;
	if (!(a = FindAccount(name))) return DbAccountNotFound;
	if (!out) return NullArgument;
	*out = a->info;
	return Success;
}

int eProjSetAccountInfo(const char *name, const eAccountInfo *info)
{
	Account *a;
	if (!isOpen) return DbAccountNotOpen;
	if (!(a = FindAccount(name))) return DbAccountNotFound;
	if (!info) return NullArgument;
	a->info = *info;
	return WriteProject() ? Success : DbAccountFailedWrite;
}

int eProjGetAccountCount(int *count)
{
	if (!count) return NullArgument;
	*count = isOpen ? accountCount : 0;
	return isOpen ? Success : DbAccountNotOpen;
}

int eProjGetAccountList(int *count, char **names, eAccountInfo **infos)
{
	int i;
	if (!isOpen) return DbAccountNotOpen;
	if (!count) return NullArgument;
	for (i = 0; i < accountCount; i++) {
		if (names && names[i]) { strncpy(names[i], accounts[i].name, NAME_LEN - 1); names[i][NAME_LEN - 1] = 0; }
		if (infos && infos[i]) *infos[i] = accounts[i].info;
	}
	*count = accountCount;
	return Success;
}
