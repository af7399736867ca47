/*
 * Wraps the Windows calls behind the when-finished actions. Shutdown, restart and logoff go
 * through ExitWindowsEx with a combined flag, lock goes through LockWorkStation, and sleep and
 * hibernate go through SetSuspendState, whose first argument picks between the two.
 */
using System.Runtime.InteropServices;

namespace VideoLogoRemover.Util
{
    /// <summary>
    /// The power actions of the when-finished menu.
    /// </summary>
    public static class ShutdownHelper
    {
        const uint EWX_LOGOFF = 0x0;
        const uint EWX_SHUTDOWN = 0x1;
        const uint EWX_REBOOT = 0x2;
        /// <summary>
        /// Combined with each ExitWindowsEx action, so that programs that do not answer the
        /// end-of-session request are ended rather than holding the session open.
        /// </summary>
        const uint EWX_FORCEIFHUNG = 0x10;

        [DllImport("user32.dll")]
        static extern bool ExitWindowsEx(uint uFlags, uint dwReason);

        [DllImport("user32.dll")]
        static extern bool LockWorkStation();

        [DllImport("powrprof.dll")]
        static extern bool SetSuspendState(bool hibernate, bool forceCritical, bool disableWakeEvent);

        public static void Shutdown()
        {
            ExitWindowsEx(EWX_SHUTDOWN | EWX_FORCEIFHUNG, 0);
        }

        public static void Restart()
        {
            ExitWindowsEx(EWX_REBOOT | EWX_FORCEIFHUNG, 0);
        }

        public static void Logoff()
        {
            ExitWindowsEx(EWX_LOGOFF | EWX_FORCEIFHUNG, 0);
        }

        public static void Lock()
        {
            // The lock is requested and the call returns; this program keeps running behind the
            // lock screen.
            LockWorkStation();
        }

        public static void Sleep()
        {
            // false for the hibernate argument selects sleep; Hibernate passes true and is
            // otherwise the same.
            SetSuspendState(false, false, false);
        }

        public static void Hibernate()
        {
            SetSuspendState(true, false, false);
        }
    }
}
