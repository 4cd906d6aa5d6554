/*
 * Starts the Windows Forms application, refusing to start a second copy while its named mutex is
 * held. Main shows an error and returns if the mutex already exists. Otherwise it fixes the thread
 * culture, runs Form_Main until that form closes, and then releases the mutex. ProjectSettings
 * exposes two fixed static switches through read-only properties.
 */
using System;
using System.Windows.Forms;

using SYNETIX.Properties;
using System.Threading;
using System.Globalization;

namespace SYNETIX
{
    class ProjectSettings
    {
        //------------------
        // True:インストーラーで使う
        // False:デバッグ中に使う
        private static bool bUsingInstaller = true;

        public static bool UsingInstaller
        {
            get { return bUsingInstaller; }
        }
        //------------------

        // F-Mode表示
        // F-Modeパラメータ無しでも画面にFmodeと表示
        private static bool bParamFmode = false;

        public static bool ParamFmode
        {
            get { return bParamFmode; }
        }
    }


    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool executed;
            // With initiallyOwned set to true, executed comes back true only when this call
            // created the mutex, so a second copy sees false.
            System.Threading.Mutex mutex =
                    new System.Threading.Mutex(
                    true,
                    "ToolManager_EYFSW102",
                    out executed);
            if (!executed)
            {
                MessageBox.Show(
                    Resources.MSG_CPM01 + Environment.NewLine + Resources.MSG_CPM02,
                    Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }
            // The en-US culture makes numbers on this thread format and parse with a period
            // decimal separator whatever the regional settings are; ReadWriteCsv's semicolon mode
            // swaps that period for a comma.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form_Main());
            }
            finally
            {
                mutex.ReleaseMutex();
                mutex.Close();
            }
            // Keeps the mutex object reachable until the end of Main.
            GC.KeepAlive(mutex);
        }
    }
}
