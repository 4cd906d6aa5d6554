/*
 * Subclasses ToolTip so other classes can call its protected StopTimer.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SYNETIX
{
    // ツールチップ
    public class TooltipSub : ToolTip
    {
        // ツールチップの強制終了
        public void StopTimerSub()
        {
            // StopTimer is protected in ToolTip, so callers reach it here.
            StopTimer();
        }
    }
}
