using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SYNETIX.Tests
{
    /// <summary>
    /// テスト用: 非同期の処理を、このスレッドでメッセージを回しながら最後まで走らせる
    /// （処理の await の続きはこのスレッドに戻る）。走っている間 50ms ごとに、開いているフォームそれぞれを
    /// fnAnswer に渡す（モーダルの画面に答えるため。タイマーはその画面のループの中でも動く）。
    /// </summary>
    public static class UiThread
    {
        // Mono の WindowsFormsSynchronizationContext は、この隠しコントロール（最初にUIを作ったスレッド）へ Post する
        private static readonly FieldInfo fiInvokeControl =
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);

        public static void Run(Func<Task> fnJob, Action<Form> fnAnswer, int iTimeoutMs = 180000)
        {
            SynchronizationContext ctxOrg = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer();
            IDisposable postHere = PostToThisThread();
            try
            {
                tm.Interval = 50;
                tm.Tick += (s, e) =>
                {
                    foreach (Form fm in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        fnAnswer?.Invoke(fm);
                    }
                };
                tm.Start();

                Task tJob = fnJob();
                DateTime dtEnd = DateTime.Now.AddMilliseconds(iTimeoutMs);
                while (!tJob.IsCompleted)
                {
                    if (DateTime.Now > dtEnd)
                    {
                        throw new TimeoutException("UI job did not finish");
                    }
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                tJob.GetAwaiter().GetResult();
            }
            finally
            {
                tm.Dispose();
                postHere.Dispose();
                SynchronizationContext.SetSynchronizationContext(ctxOrg);
            }
        }

        /// <summary>
        /// 画面の処理の await の続きがこのスレッドに戻るように、Post 先をこのスレッドのコントロールにする（Dispose で戻す）
        /// </summary>
        public static IDisposable PostToThisThread()
        {
            return new PostTarget();
        }

        private sealed class PostTarget : IDisposable
        {
            private readonly Control ctlInvokeOrg = (Control)fiInvokeControl?.GetValue(null);
            private readonly Control ctlInvoke = new Control();

            public PostTarget()
            {
                ctlInvoke.CreateControl();
                fiInvokeControl?.SetValue(null, ctlInvoke);
            }

            public void Dispose()
            {
                fiInvokeControl?.SetValue(null, ctlInvokeOrg);
                ctlInvoke.Dispose();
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
    }
}
