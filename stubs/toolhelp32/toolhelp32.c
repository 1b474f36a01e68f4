/*
 * Stand-in for kernel32's Toolhelp32 process snapshot (CreateToolhelp32Snapshot, Process32First,
 * Process32Next, CloseHandle), read from Linux's /proc. Built as libtoolhelp32.so by
 * src/JeusManager.csproj and mapped to "kernel32.dll" by the <dllmap> in src/App.config.
 *
 * PROCESSENTRY32 follows UcJeusManager's struct as Mono marshals it: CharSet.Auto is UTF-8 there,
 * so szExeFile is 260 chars (304 bytes in all on 64-bit), and the functions keep their plain names.
 * szExeFile is the process name from /proc/<pid>/stat (a script's file name, at most 15 chars).
 */
#include <ctype.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    uint32_t dwSize;
    uint32_t cntUsage;
    uint32_t th32ProcessID;
    uintptr_t th32DefaultHeapID;
    uint32_t th32ModuleID;
    uint32_t cntThreads;
    uint32_t th32ParentProcessID;
    int32_t pcPriClassBase;
    uint32_t dwFlags;
    char szExeFile[260];
} PROCESSENTRY32;

typedef struct {
    PROCESSENTRY32 *entries;
    size_t count;
    size_t next;
} Snapshot;

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

/* Reads pid, name, parent and thread count from /proc/<pid>/stat; 0 when the process is gone. */
static int read_entry(const char *pid, PROCESSENTRY32 *pe)
{
    char path[64], buf[1024];
    snprintf(path, sizeof path, "/proc/%s/stat", pid);
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    size_t n = fread(buf, 1, sizeof buf - 1, f);
    fclose(f);
    buf[n] = '\0';

    /* "pid (name) state ppid ..." where the name itself may hold spaces or parentheses. */
    char *open = strchr(buf, '('), *close = strrchr(buf, ')');
    if (!open || !close || close < open) return 0;
    unsigned ppid = 0;
    long threads = 0;
    if (sscanf(close + 1, " %*c %u %*d %*d %*d %*d %*u %*u %*u %*u %*u %*u %*u %*d %*d %*d %*d %ld",
               &ppid, &threads) != 2) return 0;

    memset(pe, 0, sizeof *pe);
    pe->dwSize = sizeof *pe;
    pe->th32ProcessID = (uint32_t)strtoul(pid, NULL, 10);
    pe->th32ParentProcessID = ppid;
    pe->cntThreads = (uint32_t)threads;
    size_t len = (size_t)(close - open - 1);
    if (len >= sizeof pe->szExeFile) len = sizeof pe->szExeFile - 1;
    memcpy(pe->szExeFile, open + 1, len);
    return 1;
}

void *CreateToolhelp32Snapshot(uint32_t dwFlags, uint32_t th32ProcessID)
{
    (void)dwFlags;
    (void)th32ProcessID;
    DIR *dir = opendir("/proc");
    if (!dir) return INVALID_HANDLE_VALUE;

    Snapshot *snap = calloc(1, sizeof *snap);
    size_t capacity = 0;
    struct dirent *d;
    while (snap && (d = readdir(dir)) != NULL) {
        if (!isdigit((unsigned char)d->d_name[0])) continue;
        if (snap->count == capacity) {
            capacity = capacity ? capacity * 2 : 256;
            PROCESSENTRY32 *grown = realloc(snap->entries, capacity * sizeof *grown);
            if (!grown) break;
            snap->entries = grown;
        }
        if (read_entry(d->d_name, &snap->entries[snap->count])) snap->count++;
    }
    closedir(dir);
    return snap ? (void *)snap : INVALID_HANDLE_VALUE;
}

/* Like Windows, the caller's dwSize must be at least the entry size, or the call fails. */
static int copy_next(void *hSnapshot, PROCESSENTRY32 *lppe)
{
    Snapshot *snap = hSnapshot;
    if (!snap || hSnapshot == INVALID_HANDLE_VALUE || !lppe || lppe->dwSize < sizeof *lppe) return 0;
    if (snap->next >= snap->count) return 0;
    *lppe = snap->entries[snap->next++];
    return 1;
}

int Process32First(void *hSnapshot, PROCESSENTRY32 *lppe)
{
    if (hSnapshot && hSnapshot != INVALID_HANDLE_VALUE) ((Snapshot *)hSnapshot)->next = 0;
    return copy_next(hSnapshot, lppe);
}

int Process32Next(void *hSnapshot, PROCESSENTRY32 *lppe)
{
    return copy_next(hSnapshot, lppe);
}

int CloseHandle(void *hObject)
{
    if (!hObject || hObject == INVALID_HANDLE_VALUE) return 0;
    Snapshot *snap = hObject;
    free(snap->entries);
    free(snap);
    return 1;
}
