using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SYNETIX.Tests
{
    /// <summary>
    /// テスト用: 非同期の処理を、メッセージループのあるUIスレッドで最後まで走らせる。
    /// 走っている間 50ms ごとに、開いているフォームそれぞれを fnAnswer に渡す（モーダルの画面に答えるため）。
    /// UIスレッドはテスト全体で1本（Mono では2本目のUIスレッドのループが動かないため）。
    /// </summary>
    public static class UiThread
    {
        private static SynchronizationContext ctxUi;
        private static readonly object objLock = new object();

        public static void Run(Func<Task> fnJob, Action<Form> fnAnswer, int iTimeoutMs = 60000)
        {
            Exception exJob = null;
            ManualResetEvent evDone = new ManualResetEvent(false);

            Context().Post(_ =>
            {
                Task tJob = null;
                bool bStarted = false;
                System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer();
                tm.Interval = 50;
                tm.Tick += (s, e) =>
                {
                    if (!bStarted)
                    {
                        // 処理の中で画面が開いても、このタイマーはその画面のループで動き続ける
                        bStarted = true;
                        tJob = fnJob();
                    }
                    foreach (Form fm in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        fnAnswer?.Invoke(fm);
                    }
                    if (tJob != null && tJob.IsCompleted)
                    {
                        tm.Stop();
                        tm.Dispose();
                        if (tJob.IsFaulted)
                        {
                            exJob = tJob.Exception.InnerException;
                        }
                        evDone.Set();
                    }
                };
                tm.Start();
            }, null);

            if (!evDone.WaitOne(iTimeoutMs))
            {
                throw new TimeoutException("UI job did not finish");
            }
            if (exJob != null)
            {
                ExceptionDispatchInfo.Capture(exJob).Throw();
            }
        }

        /// <summary>
        /// 名前で探したボタンが押せるなら押す
        /// </summary>
        public static bool Click(Form fm, string strButton)
        {
            Button btn = fm.Controls.Find(strButton, true).OfType<Button>().FirstOrDefault();
            if (btn != null && btn.Enabled && btn.Visible)
            {
                btn.PerformClick();
                return true;
            }
            return false;
        }

        private static SynchronizationContext Context()
        {
            lock (objLock)
            {
                if (ctxUi == null)
                {
                    ManualResetEvent evReady = new ManualResetEvent(false);
                    Thread th = new Thread(() =>
                    {
                        ctxUi = new WindowsFormsSynchronizationContext();
                        SynchronizationContext.SetSynchronizationContext(ctxUi);
                        evReady.Set();
                        Application.Run();
                    });
                    th.IsBackground = true;
                    th.SetApartmentState(ApartmentState.STA);
                    th.Start();
                    evReady.WaitOne();
                }
                return ctxUi;
            }
        }
    }
}
