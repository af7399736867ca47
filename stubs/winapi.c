/*
 * Stand-in for the Windows system libraries (kernel32.dll, ntdll.dll, user32.dll, powrprof.dll)
 * that the program calls through DllImport; Mono maps them to this library (see App.config).
 * Only the functions the program calls are here. Suspending and resuming a process really stop
 * and continue it; the volume serial comes from the file system of the path asked for; the
 * power calls and SetThreadExecutionState stand for the operating system's power manager and
 * only report on standard error what was asked, never acting on this machine.
 */
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/statvfs.h>
#include <sys/types.h>

static int report(const char *what)
{
    fprintf(stderr, "power manager stand-in: %s requested\n", what);
    fflush(stderr);
    return 1;
}

/* Returns the serial and the longest name of the file system that holds rootPathName. */
int64_t GetVolumeInformation(const char *rootPathName, char *volumeName, uint32_t volumeNameSize,
                             uint32_t *serialNumber, uint32_t *maxComponentLength, uint32_t *fileSystemFlags,
                             char *fileSystemName, uint32_t fileSystemNameSize)
{
    struct statvfs st;
    if (rootPathName == NULL || statvfs(rootPathName, &st) != 0)
        return 0;
    if (serialNumber) *serialNumber = (uint32_t)st.f_fsid;
    if (maxComponentLength) *maxComponentLength = (uint32_t)st.f_namemax;
    if (fileSystemFlags) *fileSystemFlags = (uint32_t)st.f_flag;
    if (volumeName && volumeNameSize) volumeName[0] = 0;
    if (fileSystemName && fileSystemNameSize) fileSystemName[0] = 0;
    return 1;
}

/* A process handle here is the process id itself. */
intptr_t OpenProcess(uint32_t desiredAccess, int inheritHandle, uint32_t processId)
{
    return (intptr_t)processId;
}

int CloseHandle(intptr_t handle)
{
    return 1;
}

int32_t NtSuspendProcess(intptr_t processHandle)
{
    return kill((pid_t)processHandle, SIGSTOP);
}

int32_t NtResumeProcess(intptr_t processHandle)
{
    return kill((pid_t)processHandle, SIGCONT);
}

uint32_t SetThreadExecutionState(uint32_t flags)
{
    fprintf(stderr, "power manager stand-in: keep awake requested (flags 0x%08x)\n", flags);
    fflush(stderr);
    return 0x80000000u;
}

int ExitWindowsEx(uint32_t flags, uint32_t reason)
{
    switch (flags & 0x0f)
    {
    case 0x0: return report("log off");
    case 0x1: return report("shut down");
    case 0x2: return report("restart");
    default: return report("exit windows");
    }
}

int LockWorkStation(void)
{
    return report("lock");
}

int SetSuspendState(int hibernate, int forceCritical, int disableWakeEvent)
{
    return report(hibernate ? "hibernate" : "sleep");
}
