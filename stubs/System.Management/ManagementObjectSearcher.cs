// スタンドイン: System.Management（WMI）の代わり。Mono の System.Management は
// new ManagementObjectSearcher(...) で NotImplementedException を投げ、Mono は WM_DEVICECHANGE も送らない。
// ・ManagementObjectSearcher(scope, query).Get() は、スタンドインツール1台（環境変数 SYNETIX_STANDIN_TOOLS の
//   フォルダの各サブフォルダ。フォルダ名がCOMポート名）につきシリアルポート1つを返す:
//   Caption "SYNETIX stand-in tool (COM5)"、DeviceID "USB\VID_04DA&PID_4050\COM5"。
//   （プログラムが投げる問い合わせはシリアルポートの一覧だけなので、問い合わせ文は解釈しない。）
// ・抜き差し: 最初に検索されたときからツールのフォルダを見張り、フォルダが現れたら DBT_DEVICEARRIVAL、
//   消えたら DBT_DEVICEREMOVECOMPLETE の WM_DEVICECHANGE を、Windows と同じく開いているトップレベルの
//   ウィンドウ全部へ、それぞれのUIスレッドで WndProc に渡す。
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace System.Management
{
    /// <summary>
    /// デバイスの検索（スタンドイン）
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string scope, string queryString)
        {
            StandInToolWatcher.Start();
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> lstPort = new List<ManagementObject>();
            foreach (string strPort in StandInToolWatcher.ToolPorts())
            {
                lstPort.Add(new ManagementObject("SYNETIX stand-in tool (" + strPort + ")", "USB\\VID_04DA&PID_4050\\" + strPort));
            }
            return new ManagementObjectCollection(lstPort);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 検索結果（スタンドイン）
    /// </summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> lstObject;

        internal ManagementObjectCollection(List<ManagementObject> lstObj)
        {
            lstObject = lstObj;
        }

        public IEnumerator GetEnumerator()
        {
            return lstObject.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// デバイス1つ（スタンドイン）
    /// </summary>
    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> dicProperty = new Dictionary<string, object>();

        internal ManagementObject(string strCaption, string strDeviceID)
        {
            dicProperty["Caption"] = strCaption;
            dicProperty["DeviceID"] = strDeviceID;
        }

        public object GetPropertyValue(string propertyName)
        {
            return dicProperty[propertyName];
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// スタンドインツールのフォルダを見張り、抜き差しを WM_DEVICECHANGE で知らせる
    /// </summary>
    internal static class StandInToolWatcher
    {
        private const string STANDIN_TOOLS_ENV = "SYNETIX_STANDIN_TOOLS";
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int POLL_INTERVAL = 500;

        private static readonly object objLock = new object();
        private static System.Threading.Timer tmPoll;
        private static List<string> lstLastPort;

        /// <summary>
        /// 今あるツールのCOMポート名（フォルダ名の順）
        /// </summary>
        internal static List<string> ToolPorts()
        {
            string strRoot = Environment.GetEnvironmentVariable(STANDIN_TOOLS_ENV);
            if (string.IsNullOrEmpty(strRoot) || !Directory.Exists(strRoot))
            {
                return new List<string>();
            }
            return Directory.GetDirectories(strRoot).Select(Path.GetFileName).OrderBy(s => s, StringComparer.Ordinal).ToList();
        }

        internal static void Start()
        {
            lock (objLock)
            {
                if (tmPoll == null)
                {
                    lstLastPort = ToolPorts();
                    tmPoll = new System.Threading.Timer(Poll, null, POLL_INTERVAL, POLL_INTERVAL);
                }
            }
        }

        private static void Poll(object state)
        {
            lock (objLock)
            {
                List<string> lstPort = ToolPorts();
                foreach (string strPort in lstLastPort.Except(lstPort))
                {
                    Deliver(DBT_DEVICEREMOVECOMPLETE);
                }
                foreach (string strPort in lstPort.Except(lstLastPort))
                {
                    Deliver(DBT_DEVICEARRIVAL);
                }
                lstLastPort = lstPort;
            }
        }

        /// <summary>
        /// 開いているトップレベルのウィンドウそれぞれに、そのUIスレッドで WM_DEVICECHANGE を渡す
        /// </summary>
        private static void Deliver(int iEvent)
        {
            Form[] fmOpen;
            try
            {
                fmOpen = Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                // 一覧が変わっている最中: もう一度取る
                Thread.Sleep(10);
                fmOpen = Application.OpenForms.Cast<Form>().ToArray();
            }

            MethodInfo miWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (Form fm in fmOpen)
            {
                if (!fm.TopLevel || !fm.IsHandleCreated || fm.IsDisposed)
                {
                    continue;
                }
                Form fmTarget = fm;
                fmTarget.BeginInvoke((MethodInvoker)delegate
                {
                    if (!fmTarget.IsDisposed)
                    {
                        Message m = Message.Create(fmTarget.Handle, WM_DEVICECHANGE, (IntPtr)iEvent, IntPtr.Zero);
                        miWndProc.Invoke(fmTarget, new object[] { m });
                    }
                });
            }
        }
    }
}
