/*
 * Asks Windows to keep the system awake by setting the calling thread's execution state.
 * ES_CONTINUOUS keeps the request in force after the call returns, until another call changes it.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoLogoRemover
{
    /// <summary>
    /// Keeps the machine awake while the program runs.
    /// </summary>
    public static class SleepPreventer
    {
        const uint ES_CONTINUOUS = 0x80000000;
        const uint ES_SYSTEM_REQUIRED = 0x00000001;

        [DllImport("kernel32.dll")]
        static extern uint SetThreadExecutionState(uint esFlags);

        public static void PreventSleep()
        {
            SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
        }
    }
}
