using System;
using System.Runtime.InteropServices;

namespace BMS_Unified
{
    /// <summary>
    /// 连接期间阻止系统休眠（SetThreadExecutionState）；没有该 API 的系统上什么也不做。
    /// </summary>
    public class SystemManagement
    {
        private const uint ES_CONTINUOUS = 0x80000000;
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;
        private const uint ES_DISPLAY_REQUIRED = 0x00000002;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        /// <summary>
        /// includeDisplay 为 true 时同时保持屏幕常亮。
        /// </summary>
        public void PreventSleep(bool includeDisplay)
        {
            // ES_CONTINUOUS keeps the request in force until the next call. Without it, the flags
            // would only reset the idle timer once.
            SetState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | (includeDisplay ? ES_DISPLAY_REQUIRED : 0));
        }

        public void RestoreSleep()
        {
            // ES_CONTINUOUS alone clears the earlier request. The execution state belongs to the
            // calling thread, so this must run on the same thread as PreventSleep.
            SetState(ES_CONTINUOUS);
        }

        private static void SetState(uint flags)
        {
            try
            {
                // The return value, which is the previous state, is ignored.
                SetThreadExecutionState(flags);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
            }
        }
    }
}
