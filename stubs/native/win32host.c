/*
 * Stand-in for the Win32 DLL functions that DalriLin P/Invokes (kernel32, advapi32, user32,
 * shell32), for Linux, where Mono maps those DLL names to this library (dllmap in the
 * assemblies' .config files). It computes what Linux knows (memory from /proc/meminfo, live
 * processes from /proc) and answers "none" where Linux has no such thing (no tray window, no
 * memory of another process to allocate, no privileges to adjust: they simply succeed).
 * Errors are Win32 codes in errno, where Mono's Marshal.GetLastWin32Error reads them.
 * Strings: the A entry points get UTF-8 (Mono's Ansi on Linux), the W ones UTF-16.
 *
 * SHGetKnownFolderPath maps the known folders it can to this machine's folders:
 *   ProgramFiles, ProgramFilesX64, ProgramFilesX86 -> /opt      System, SystemX86 -> /usr/bin
 *   Windows -> /usr      ProgramData -> /usr/share      Profile -> $HOME
 *   Desktop, Documents, Downloads -> $HOME/Desktop, $HOME/Documents, $HOME/Downloads
 *   LocalAppData -> $XDG_DATA_HOME or $HOME/.local/share
 *   RoamingAppData -> $XDG_CONFIG_HOME or $HOME/.config
 * and answers HRESULT_FROM_WIN32(ERROR_FILE_NOT_FOUND) for the others.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/uio.h>
#include <unistd.h>

typedef int BOOL;
typedef uint32_t DWORD;
typedef void *HANDLE;
typedef uint16_t WCHAR;

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MOD_NOT_FOUND 126
#define ERROR_PROC_NOT_FOUND 127
#define ERROR_PARTIAL_COPY 299
#define ERROR_NO_SUCH_PRIVILEGE 1313
#define ERROR_INVALID_WINDOW_HANDLE 1400

/* Handles carry the process id: 0x40000000|pid for a process, 0x60000000|pid for its token. */
#define PROCESS_TAG 0x40000000u
#define TOKEN_TAG 0x60000000u
#define CURRENT_PROCESS ((HANDLE)(intptr_t)-1)

static BOOL fail(int error)
{
	errno = error;
	return 0;
}

static int handle_pid(HANDLE handle, uint32_t tag)
{
	uintptr_t value = (uintptr_t)handle;
	if (handle == CURRENT_PROCESS && tag == PROCESS_TAG)
		return getpid();
	if ((value & 0xE0000000u) != tag || value > 0xFFFFFFFFu)
		return 0;
	return (int)(value & 0x1FFFFFFFu);
}

/* UTF-16 to UTF-8, for the W entry points. */
static void narrow(const WCHAR *wide, char *out, size_t size)
{
	size_t n = 0;
	for (; wide && *wide && n + 4 < size; wide++) {
		uint32_t c = *wide;
		if (c >= 0xD800 && c < 0xDC00 && wide[1] >= 0xDC00 && wide[1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*++wide - 0xDC00);
		if (c < 0x80)
			out[n++] = (char)c;
		else if (c < 0x800) {
			out[n++] = (char)(0xC0 | c >> 6);
			out[n++] = (char)(0x80 | (c & 0x3F));
		} else if (c < 0x10000) {
			out[n++] = (char)(0xE0 | c >> 12);
			out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
			out[n++] = (char)(0x80 | (c & 0x3F));
		} else {
			out[n++] = (char)(0xF0 | c >> 18);
			out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
			out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
			out[n++] = (char)(0x80 | (c & 0x3F));
		}
	}
	out[n] = 0;
}

/* UTF-8 to a malloc'd UTF-16 string (Mono frees it with Marshal.FreeCoTaskMem, that is free). */
static WCHAR *widen(const char *text)
{
	WCHAR *out = malloc((strlen(text) + 1) * sizeof(WCHAR));
	size_t n = 0;
	const unsigned char *s = (const unsigned char *)text;
	while (out && *s) {
		uint32_t c = *s++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		c &= more == 3 ? 0x07 : more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
		for (; more > 0 && (*s & 0xC0) == 0x80; more--)
			c = (c << 6) | (*s++ & 0x3F);
		if (c >= 0x10000) {
			out[n++] = (WCHAR)(0xD800 + ((c - 0x10000) >> 10));
			out[n++] = (WCHAR)(0xDC00 + ((c - 0x10000) & 0x3FF));
		} else
			out[n++] = (WCHAR)c;
	}
	if (out)
		out[n] = 0;
	return out;
}

/* ---- kernel32 ---- */

typedef struct {
	DWORD dwLength;
	DWORD dwMemoryLoad;
	uint64_t ullTotalPhys;
	uint64_t ullAvailPhys;
	uint64_t ullTotalPageFile;
	uint64_t ullAvailPageFile;
	uint64_t ullTotalVirtual;
	uint64_t ullAvailVirtual;
	uint64_t ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

/* A "Name:  value kB" line of a /proc status file, in bytes. */
static uint64_t proc_kb(const char *file, const char *name)
{
	char line[256];
	uint64_t value = 0;
	size_t length = strlen(name);
	FILE *f = fopen(file, "r");
	if (!f)
		return 0;
	while (fgets(line, sizeof line, f))
		if (strncmp(line, name, length) == 0 && line[length] == ':') {
			value = strtoull(line + length + 1, NULL, 10) * 1024;
			break;
		}
	fclose(f);
	return value;
}

BOOL GlobalMemoryStatusEx(MEMORYSTATUSEX *status)
{
	if (!status || status->dwLength != sizeof(MEMORYSTATUSEX))
		return fail(ERROR_INVALID_PARAMETER);
	status->ullTotalPhys = proc_kb("/proc/meminfo", "MemTotal");
	status->ullAvailPhys = proc_kb("/proc/meminfo", "MemAvailable");
	/* Windows' page file figures are its commit limit: memory plus swap. */
	status->ullTotalPageFile = status->ullTotalPhys + proc_kb("/proc/meminfo", "SwapTotal");
	status->ullAvailPageFile = status->ullAvailPhys + proc_kb("/proc/meminfo", "SwapFree");
	status->ullTotalVirtual = sizeof(void *) == 8 ? 0x7FFFFFFFF000ull : 0xC0000000ull;
	status->ullAvailVirtual = status->ullTotalVirtual - proc_kb("/proc/self/status", "VmSize");
	status->ullAvailExtendedVirtual = 0;
	status->dwMemoryLoad = status->ullTotalPhys == 0 ? 0
		: (DWORD)(100 - status->ullAvailPhys * 100 / status->ullTotalPhys);
	return 1;
}

HANDLE OpenProcess(DWORD desiredAccess, BOOL inherit, DWORD pid)
{
	char path[32];
	(void)desiredAccess;
	(void)inherit;
	snprintf(path, sizeof path, "/proc/%u", pid);
	if (pid == 0 || pid > 0x1FFFFFFFu || access(path, F_OK) != 0) {
		errno = ERROR_INVALID_PARAMETER;
		return NULL;
	}
	return (HANDLE)(uintptr_t)(PROCESS_TAG | pid);
}

BOOL CloseHandle(HANDLE handle)
{
	if (handle_pid(handle, PROCESS_TAG) == 0 && handle_pid(handle, TOKEN_TAG) == 0)
		return fail(ERROR_INVALID_HANDLE);
	return 1;
}

/* Memory can only be given in this process: Linux has no allocation in another one. */
void *VirtualAllocEx(HANDLE process, void *address, size_t size, DWORD type, DWORD protect)
{
	(void)address;
	(void)type;
	(void)protect;
	if (handle_pid(process, PROCESS_TAG) != getpid()) {
		errno = ERROR_ACCESS_DENIED;
		return NULL;
	}
	return calloc(1, size);
}

BOOL VirtualFreeEx(HANDLE process, void *address, size_t size, DWORD type)
{
	(void)size;
	(void)type;
	if (handle_pid(process, PROCESS_TAG) != getpid())
		return fail(ERROR_ACCESS_DENIED);
	free(address);
	return 1;
}

BOOL ReadProcessMemory(HANDLE process, const void *base, void *buffer, size_t size, size_t *read)
{
	int pid = handle_pid(process, PROCESS_TAG);
	struct iovec local = { buffer, size }, remote = { (void *)base, size };
	ssize_t done;
	if (pid == 0)
		return fail(ERROR_INVALID_HANDLE);
	done = process_vm_readv(pid, &local, 1, &remote, 1, 0);
	if (read)
		*read = done < 0 ? 0 : (size_t)done;
	if (done < 0)
		return fail(errno == EPERM ? ERROR_ACCESS_DENIED : ERROR_PARTIAL_COPY);
	return (size_t)done == size ? 1 : fail(ERROR_PARTIAL_COPY);
}

/* The system DLLs that this library stands in for load as this library; no other does. */
static HANDLE load_library(const char *name)
{
	static const char *const own[] = { "kernel32", "advapi32", "user32", "shell32" };
	char module[64];
	const char *base = name ? strrchr(name, '\\') : NULL;
	Dl_info self;
	size_t i;
	base = base ? base + 1 : name;
	for (i = 0; base && base[i] && i + 1 < sizeof module; i++)
		module[i] = (char)tolower((unsigned char)base[i]);
	module[i] = 0;
	if (i > 4 && strcmp(module + i - 4, ".dll") == 0)
		module[i - 4] = 0;
	for (i = 0; i < sizeof own / sizeof own[0]; i++)
		if (strcmp(module, own[i]) == 0 && dladdr((void *)load_library, &self))
			return dlopen(self.dli_fname, RTLD_NOW);
	errno = ERROR_MOD_NOT_FOUND;
	return NULL;
}

HANDLE LoadLibraryA(const char *name)
{
	return load_library(name);
}

HANDLE LoadLibraryW(const WCHAR *name)
{
	char narrowed[1024];
	narrow(name, narrowed, sizeof narrowed);
	return load_library(narrowed);
}

void *GetProcAddress(HANDLE module, const char *name)
{
	void *function = module && name ? dlsym(module, name) : NULL;
	if (!function)
		errno = ERROR_PROC_NOT_FOUND;
	return function;
}

/* ---- advapi32 ---- */

BOOL OpenProcessToken(HANDLE process, DWORD access, HANDLE *token)
{
	int pid = handle_pid(process, PROCESS_TAG);
	(void)access;
	if (pid == 0)
		return fail(ERROR_INVALID_HANDLE);
	*token = (HANDLE)(uintptr_t)(TOKEN_TAG | (uint32_t)pid);
	return 1;
}

typedef struct {
	DWORD LowPart;
	int32_t HighPart;
} LUID;

static BOOL lookup_privilege(const char *name, LUID *luid)
{
	/* The privilege's LUID as Windows numbers it (SE_DEBUG_PRIVILEGE). */
	if (!name || strcasecmp(name, "SeDebugPrivilege") != 0)
		return fail(ERROR_NO_SUCH_PRIVILEGE);
	luid->LowPart = 20;
	luid->HighPart = 0;
	return 1;
}

BOOL LookupPrivilegeValueA(const char *system, const char *name, LUID *luid)
{
	(void)system;
	return lookup_privilege(name, luid);
}

BOOL LookupPrivilegeValueW(const WCHAR *system, const WCHAR *name, LUID *luid)
{
	char narrowed[256];
	(void)system;
	narrow(name, narrowed, sizeof narrowed);
	return lookup_privilege(narrowed, luid);
}

/* Linux has no token privileges to enable: the call succeeds, all of them "assigned". */
BOOL AdjustTokenPrivileges(HANDLE token, BOOL disable, void *state, DWORD length, void *previous, DWORD *returned)
{
	(void)disable;
	(void)state;
	(void)length;
	(void)previous;
	(void)returned;
	if (handle_pid(token, TOKEN_TAG) == 0)
		return fail(ERROR_INVALID_HANDLE);
	errno = 0;
	return 1;
}

/* ---- user32: there is no taskbar, so no window is ever found ---- */

HANDLE FindWindowA(const void *className, const void *windowName)
{
	(void)className;
	(void)windowName;
	errno = 0;
	return NULL;
}

HANDLE FindWindowW(const void *className, const void *windowName) __attribute__((alias("FindWindowA")));
HANDLE FindWindow(const void *className, const void *windowName) __attribute__((alias("FindWindowA")));

HANDLE FindWindowExA(HANDLE parent, HANDLE after, const void *className, const void *windowName)
{
	(void)parent;
	(void)after;
	return FindWindowA(className, windowName);
}

HANDLE FindWindowExW(HANDLE parent, HANDLE after, const void *className, const void *windowName) __attribute__((alias("FindWindowExA")));
HANDLE FindWindowEx(HANDLE parent, HANDLE after, const void *className, const void *windowName) __attribute__((alias("FindWindowExA")));

intptr_t SendMessageA(HANDLE window, DWORD message, uintptr_t wParam, intptr_t lParam)
{
	(void)window;
	(void)message;
	(void)wParam;
	(void)lParam;
	errno = ERROR_INVALID_WINDOW_HANDLE;
	return 0;
}

intptr_t SendMessageW(HANDLE window, DWORD message, uintptr_t wParam, intptr_t lParam) __attribute__((alias("SendMessageA")));
intptr_t SendMessage(HANDLE window, DWORD message, uintptr_t wParam, intptr_t lParam) __attribute__((alias("SendMessageA")));

DWORD GetWindowThreadProcessId(HANDLE window, DWORD *pid)
{
	(void)window;
	if (pid)
		*pid = 0;
	errno = ERROR_INVALID_WINDOW_HANDLE;
	return 0;
}

/* ---- shell32 ---- */

typedef struct {
	uint32_t Data1;
	uint16_t Data2, Data3;
	uint8_t Data4[8];
} GUID;

/* id, path ("~" is $HOME), environment variable that names the folder instead, if set */
static const char *const known_folders[][3] = {
	{ "905E63B6-C1BF-494E-B29C-65B732D3D21A", "/opt", NULL },            /* ProgramFiles */
	{ "6D809377-6AF0-444B-8957-A3773F02200E", "/opt", NULL },            /* ProgramFilesX64 */
	{ "7C5A40EF-A0FB-4BFC-874A-C0F2E0B9FA8E", "/opt", NULL },            /* ProgramFilesX86 */
	{ "1AC14E77-02E7-4E5D-B744-2EB1AE5198B7", "/usr/bin", NULL },        /* System */
	{ "D65231B0-B2F1-4857-A4CE-A8E7C6EA7D27", "/usr/bin", NULL },        /* SystemX86 */
	{ "F38BF404-1D43-42F2-9305-67DE0B28FC23", "/usr", NULL },            /* Windows */
	{ "62AB5D82-FDC1-4DC3-A9DD-070D1D495D97", "/usr/share", NULL },      /* ProgramData */
	{ "5E6C858F-0E22-4760-9AFE-EA3317B67173", "~", NULL },               /* Profile */
	{ "B4BFCC3A-DB2C-424C-B029-7FE99A87C641", "~/Desktop", NULL },       /* Desktop */
	{ "FDD39AD0-238F-46AF-ADB4-6C85480369C7", "~/Documents", NULL },     /* Documents */
	{ "374DE290-123F-4565-9164-39C4925E467B", "~/Downloads", NULL },     /* Downloads */
	{ "F1B32785-6FBA-4FCF-9D55-7B8E7F157091", "~/.local/share", "XDG_DATA_HOME" }, /* LocalAppData */
	{ "3EB685DB-65F9-4CF6-A03A-E3EF65729F3D", "~/.config", "XDG_CONFIG_HOME" },    /* RoamingAppData */
};

int SHGetKnownFolderPath(const GUID *id, DWORD flags, HANDLE token, WCHAR **path)
{
	char text[40], folder[4096];
	size_t i;
	(void)flags;
	(void)token;
	*path = NULL;
	snprintf(text, sizeof text, "%08X-%04X-%04X-%02X%02X-%02X%02X%02X%02X%02X%02X",
		id->Data1, id->Data2, id->Data3, id->Data4[0], id->Data4[1], id->Data4[2],
		id->Data4[3], id->Data4[4], id->Data4[5], id->Data4[6], id->Data4[7]);
	for (i = 0; i < sizeof known_folders / sizeof known_folders[0]; i++) {
		const char *named = known_folders[i][2] ? getenv(known_folders[i][2]) : NULL;
		const char *home = getenv("HOME");
		if (strcmp(text, known_folders[i][0]) != 0)
			continue;
		if (named && named[0])
			snprintf(folder, sizeof folder, "%s", named);
		else if (known_folders[i][1][0] == '~')
			snprintf(folder, sizeof folder, "%s%s", home ? home : "", known_folders[i][1] + 1);
		else
			snprintf(folder, sizeof folder, "%s", known_folders[i][1]);
		*path = widen(folder);
		return *path ? 0 : (int)0x8007000Eu; /* E_OUTOFMEMORY */
	}
	return (int)(0x80070000u | ERROR_FILE_NOT_FOUND);
}
