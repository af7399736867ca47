/*
 * Freezes and thaws all threads of another process by id through NtSuspendProcess and
 * NtResumeProcess. Each call opens a handle with only the suspend/resume right, uses it once and
 * closes it again.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoLogoRemover.Util
{
    /// <summary>
    /// Suspends and resumes a running process, as pausing a conversion does with ffmpeg.
    /// </summary>
    public static class ProcessControl
    {
        /// <summary>
        /// The only access right the two ntdll calls need on the handle.
        /// </summary>
        const uint PROCESS_SUSPEND_RESUME = 0x0800;

        [DllImport("kernel32.dll")]
        static extern IntPtr OpenProcess(uint desiredAccess, bool inheritHandle, int processId);

        [DllImport("kernel32.dll")]
        static extern bool CloseHandle(IntPtr handle);

        [DllImport("ntdll.dll")]
        static extern int NtSuspendProcess(IntPtr processHandle);

        [DllImport("ntdll.dll")]
        static extern int NtResumeProcess(IntPtr processHandle);

        public static void PauseProcess(int pid)
        {
            IntPtr handle = OpenProcess(PROCESS_SUSPEND_RESUME, false, pid);
            NtSuspendProcess(handle);
            // Only the handle is released here; the process stays suspended after it is closed,
            // until a resume.
            CloseHandle(handle);
        }

        public static void ResumeProcess(int pid)
        {
            IntPtr handle = OpenProcess(PROCESS_SUSPEND_RESUME, false, pid);
            NtResumeProcess(handle);
            CloseHandle(handle);
        }
    }
}
