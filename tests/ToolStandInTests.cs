using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SYNETIX.Tests
{
    /// <summary>
    /// ツールとの仕事（スタンドインツール相手に ScrewDriverManagement を通して）
    /// </summary>
    public class ToolStandInTests
    {
        private const string SERIAL = "NH1WC00000001";

        // 開いた画面に答える: ペアリング画面は「ペアリング／OK」を押し、確認の画面は Yes
        private static void Answer(Form fm)
        {
            if (fm is Form_ToolInitialConnection)
            {
                UiThread.Click(fm, "button_Pairing");
            }
            else if (fm.Modal)
            {
                fm.DialogResult = DialogResult.Yes;
            }
        }

        // 起動時と同じく MakeToolList でツールを探してペアリングし、そのツールを返す
        private static async Task<ToolInformation> PairAsync(ScrewDriverManagement clsMgr, StandInToolFolder clsTools)
        {
            TaskCompletionSource<ScrewDriverManagement.ToolInfoEventArgs> tcs = new TaskCompletionSource<ScrewDriverManagement.ToolInfoEventArgs>();
            clsMgr.ToolInfoJobEvent += (s, e) => tcs.TrySetResult(e);
            clsMgr.ToolInfoPlugEvent += (s, e) => { };
            clsMgr.MakeToolList(clsTools.HistoryFolder, true, false);
            ScrewDriverManagement.ToolInfoEventArgs eJob = await tcs.Task;
            return eJob.Tinfo.Find(n => n.SerialNumber == SERIAL);
        }

        // ペアリングしてから、その接続中のツールで job を走らせる
        private static void PairAndRun(StandInToolFolder clsTools, Func<ScrewDriverManagement, ToolInformation, Task> fnJob)
        {
            CommonDefine.SetTopDataFolderPath(clsTools.DataFolder);
            UiThread.Run(async () =>
            {
                ScrewDriverManagement clsMgr = new ScrewDriverManagement(null);
                await fnJob(clsMgr, await PairAsync(clsMgr, clsTools));
            }, Answer);
        }

        // 起動時のペアリング（時計がずれていれば合わせる）
        [Fact]
        public void PairingAtStartReadsTheToolAndSetsItsClock()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                clsTools.WriteValue("COM5", "tool.txt", "ClockOffset", "-3600");
                ToolInformation clsTool = null;

                PairAndRun(clsTools, (clsMgr, clsPaired) => Task.FromResult(clsTool = clsPaired));

                Assert.True(clsTool.Connected);
                Assert.Equal("COM5", clsTool.COMname);
                Assert.Equal("EYFNH1WC", clsTool.ModelNumber);
                Assert.Equal(100, clsTool.ParameterInfo.TorqueTarget);
                Assert.Equal(100, clsTool.MainteIntervalAlarm);
                Assert.Equal("1.02.03", clsTool.FirmwareVer[0]);
                Assert.Equal("4.1.2.3", clsTool.FirmwareVer[4]);
                Assert.True(File.Exists(Path.Combine(clsTools.HistoryFolder, SERIAL, CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT)));
                Assert.Equal("0", clsTools.ReadValue("COM5", "tool.txt", "ClockOffset"));
            }
        }

        // 10台目: 表示は9台まで、古い工具は隠しフォルダになり、その工具をつなぐと元の履歴フォルダに戻る
        [Fact]
        public void PairingAToolHiddenAsTheOldestOfTenBringsBackItsHistory()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                for (int i = 0; i < 10; i++)
                {
                    string strFolder = Path.Combine(clsTools.HistoryFolder, (i == 0) ? SERIAL : "NH1WC0000001" + i);
                    Directory.CreateDirectory(Path.Combine(strFolder, "20240501102030"));
                    File.WriteAllText(Path.Combine(strFolder, CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT), "");
                    Directory.SetLastAccessTime(strFolder, DateTime.Now.AddDays(i - 10));
                }

                PairAndRun(clsTools, (clsMgr, clsPaired) => Task.FromResult(0));

                Assert.True(Directory.Exists(Path.Combine(clsTools.HistoryFolder, SERIAL, "20240501102030")));
                Assert.False(Directory.Exists(Path.Combine(clsTools.HistoryFolder, "." + SERIAL)));
            }
        }

        // ツールでないポート: 応答が無いので再試行画面になり、中止すると一覧に載らない
        [Fact]
        public void PortWithoutAToolTimesOutAndIsNotPaired()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                Directory.CreateDirectory(clsTools.ToolPath("COM7"));
                ScrewDriverManagement.ToolInfoEventArgs eJob = null;

                UiThread.Run(async () =>
                {
                    ScrewDriverManagement clsMgr = new ScrewDriverManagement(null);
                    TaskCompletionSource<ScrewDriverManagement.ToolInfoEventArgs> tcs = new TaskCompletionSource<ScrewDriverManagement.ToolInfoEventArgs>();
                    clsMgr.ToolInfoJobEvent += (s, e) => tcs.TrySetResult(e);
                    clsMgr.MakeToolList(clsTools.HistoryFolder, true, false);
                    eJob = await tcs.Task;
                }, fm => UiThread.Click(fm, "button_Cancel"));

                Assert.Empty(eJob.Tinfo);
                Assert.Empty(Directory.GetDirectories(clsTools.HistoryFolder));
            }
        }

        // 抜くと未接続になり、挿し直すとペアリングし直して接続に戻る
        [Fact]
        public void UnplugAndPlugUpdateTheConnectedState()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                bool bAfterUnplug = true, bAfterPlug = false;

                PairAndRun(clsTools, async (clsMgr, clsTool) =>
                {
                    TaskCompletionSource<bool> tcsPlug = new TaskCompletionSource<bool>();
                    clsMgr.ToolInfoPlugEvent += (s, e) => tcsPlug.TrySetResult(true);

                    // Form_Main.WndProc と同じ呼び方
                    clsTools.RemoveTool();
                    clsMgr.PlugUnplugUSB(false, "", 0, false, null, false);
                    await tcsPlug.Task;
                    bAfterUnplug = clsMgr.GetToolList().Find(n => n.SerialNumber == SERIAL).Connected;

                    tcsPlug = new TaskCompletionSource<bool>();
                    clsTools.AddTool();
                    clsMgr.PlugUnplugUSB(false, "", 0, false, null, false);
                    await tcsPlug.Task;
                    bAfterPlug = clsMgr.GetToolList().Find(n => n.SerialNumber == SERIAL).Connected;
                });

                Assert.False(bAfterUnplug);
                Assert.True(bAfterPlug);
            }
        }

        // 作業履歴を History\シリアル\日時\*.sdt に取り込み、ツールの記録は残す／消す
        [Fact]
        public void AcquiredHistoryIsSavedAsSdtAndKeptOrDeletedInTheTool()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                clsTools.AddWork("COM5", 1, new DateTime(2024, 5, 1, 10, 20, 30), 118.5, 600);
                clsTools.AddWork("COM5", 2, new DateTime(2024, 5, 1, 10, 21, 0), 95.0, 10, false);
                ScrewDriverManagement.ScrewDriverResult stResult = new ScrewDriverManagement.ScrewDriverResult();
                int iKept = -1;

                PairAndRun(clsTools, async (clsMgr, clsTool) =>
                {
                    stResult = await clsMgr.GetWorkInfoFromTool(clsTool.COMname, clsTool.SerialNumber, null, 5);
                    await clsMgr.ClearWorkInfoInTool(clsTool.COMname, false);
                    iKept = Directory.GetFiles(Path.Combine(clsTools.ToolPath(), "works")).Length;
                    await clsMgr.ClearWorkInfoInTool(clsTool.COMname, true);
                });

                Assert.True(stResult.bResult);
                Assert.Equal(2, iKept);
                Assert.Empty(Directory.GetFiles(Path.Combine(clsTools.ToolPath(), "works")));

                string strFolder = Path.Combine(clsTools.HistoryFolder, SERIAL, stResult.strFolderName);
                Assert.Equal(new[] { "00001.sdt", "00002.sdt" }, Array.ConvertAll(Directory.GetFiles(strFolder), Path.GetFileName).OrderBy(s => s));

                List<WorkSummary> lstWork = new List<WorkSummary>();
                Assert.True(CommonDefine.MakeWorkList(strFolder, ref lstWork));
                WorkSummary clsFirst = lstWork.Find(w => w.SdtFileName == "00001.sdt");
                Assert.Equal(new DateTime(2024, 5, 1, 10, 20, 30), clsFirst.WorkDateTime);
                Assert.True(clsFirst.WorkResult);
                Assert.Equal(1u, clsFirst.WorkNumber);
                Assert.Equal(118.5, clsFirst.TorqueResult, 1);
                Assert.Equal(100, clsFirst.Parameter.TorqueTarget, 1);
                Assert.False(lstWork.Find(w => w.SdtFileName == "00002.sdt").WorkResult);

                byte[] bRaw = null;
                List<WorkInformation.WaveInfo> lstWave = new List<WorkInformation.WaveInfo>();
                WorkSummary clsWS = new WorkSummary();
                double dCT = 0, dDT = 0;
                Assert.True(CommonDefine.ReadSDTfile(Path.Combine(strFolder, "00001.sdt"), ref bRaw, ref lstWave, ref clsWS, ref dCT, ref dDT));
                Assert.Equal(600, lstWave.Count);
                Assert.Equal(1198u, lstWave[599].uiAngle);
                Assert.Equal(118.5, lstWave[599].dTorque[0], 1);
            }
        }

        // パラメータの書込み（範囲外はツールが断り、元のまま）
        [Fact]
        public void ParametersWrittenToTheToolAreReadBackAndOutOfRangeIsRefused()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                bool bWritten = false, bRefused = true;
                double dNow = 0;

                PairAndRun(clsTools, async (clsMgr, clsTool) =>
                {
                    ParameterInfo clsEdit = clsTool.ParameterInfo.Clone();
                    clsEdit.TorqueTarget = 150;
                    bWritten = (await clsMgr.SetParameterToTool(clsTool.COMname, clsEdit)).bResult;

                    clsEdit.TorqueTarget = 400;
                    bRefused = (await clsMgr.SetParameterToTool(clsTool.COMname, clsEdit)).bResult;

                    await clsMgr.GetNowParameter(clsTool.COMname, clsTool.SerialNumber);
                    dNow = clsMgr.rtnPinfo.TorqueTarget;
                });

                Assert.True(bWritten);
                Assert.False(bRefused);
                Assert.Equal(150, dNow);
            }
        }

        // 工場出荷状態に戻す（パラメータとメンテナンスアラーム）
        [Fact]
        public void FactoryResetRestoresTheShippedSettings()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                double dTarget = 0;
                int iAlarm = 0;

                PairAndRun(clsTools, async (clsMgr, clsTool) =>
                {
                    ParameterInfo clsEdit = clsTool.ParameterInfo.Clone();
                    clsEdit.TorqueTarget = 200;
                    await clsMgr.SetParameterToTool(clsTool.COMname, clsEdit);
                    await clsMgr.SetMaintenanceAlarmToTool(clsTool.COMname, 500, null);

                    // Form_Main: 初期化 → パラメータとメンテナンスアラームを読み直す
                    Assert.True((await clsMgr.SetFactoryResettoTool(clsTool.COMname)).bResult);
                    await clsMgr.GetNowParameter(clsTool.COMname, clsTool.SerialNumber);
                    dTarget = clsMgr.rtnPinfo.TorqueTarget;
                    iAlarm = (await clsMgr.GetMaintenanceAlarmFromTool(clsTool.COMname)).iMainteIntervalAlarm;
                });

                Assert.Equal(100, dTarget);
                Assert.Equal(100, iAlarm);
            }
        }

        // オフセット校正（Offset\Temporary へ取得してツールの記録を消し、CT/DTを適用する）
        [Fact]
        public void OffsetAcquireSavesToTemporaryAndApplyWritesCTDT()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                clsTools.AddWork("COM5", 1, new DateTime(2024, 5, 2, 9, 0, 0), 110, 20);
                bool bAcquired = false;

                PairAndRun(clsTools, async (clsMgr, clsTool) =>
                {
                    bAcquired = (await clsMgr.GetWorkInfoFromTool(clsTool.COMname, clsTool.SerialNumber, CommonDefine.OffsetAcquireFolder, 5)).bResult;
                    await clsMgr.ClearWorkInfoInTool(clsTool.COMname, true);

                    ParameterInfo clsOffset = clsTool.ParameterInfo.Clone();
                    clsOffset.TorqueOffsetCT = 62.5;
                    clsOffset.TorqueOffsetDT = -1.25;
                    await clsMgr.SetParameterToTool(clsTool.COMname, clsOffset);
                });

                Assert.True(bAcquired);
                string[] strFiles = Directory.GetFiles(Path.Combine(clsTools.HistoryFolder, SERIAL, CommonDefine.OffsetAcquireFolder));
                Assert.Single(strFiles);
                Assert.EndsWith("_00001.sdt", strFiles[0]);
                Assert.Empty(Directory.GetFiles(Path.Combine(clsTools.ToolPath(), "works")));
                Assert.Equal("62.5", clsTools.ReadValue("COM5", "parameters.txt", "TorqueOffsetCT"));
                Assert.Equal("-1.25", clsTools.ReadValue("COM5", "parameters.txt", "TorqueOffsetDT"));
            }
        }

        // 機器設定（時計、シリアル番号、メンテナンスアラーム）
        [Fact]
        public void DeviceOptionsChangeClockSerialAndMaintenanceAlarm()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                ScrewDriverManagement.ScrewDriverResult stRTC = new ScrewDriverManagement.ScrewDriverResult();
                int iAlarm = 0;

                PairAndRun(clsTools, async (clsMgr, clsTool) =>
                {
                    clsTools.WriteValue("COM5", "tool.txt", "ClockOffset", "30");
                    clsTools.WriteValue("COM5", "tool.txt", "RTCBattery", "1");
                    stRTC = await clsMgr.GetRTCfromTool(clsTool.COMname, null);
                    await clsMgr.SetRTCtoTool(clsTool.COMname, null);
                    await clsMgr.SetSerialNOtoTool(clsTool.COMname, "NH1WP00000002", null);
                    await clsMgr.SetMaintenanceAlarmToTool(clsTool.COMname, 250, null);
                    iAlarm = (await clsMgr.GetMaintenanceAlarmFromTool(clsTool.COMname)).iMainteIntervalAlarm;
                });

                Assert.InRange((stRTC.dtRTC - DateTime.Now).TotalSeconds, 20, 31);
                Assert.Equal(1, stRTC.iRTCbattery);
                Assert.Equal("0", clsTools.ReadValue("COM5", "tool.txt", "ClockOffset"));
                Assert.Equal("NH1WP00000002", clsTools.ReadValue("COM5", "tool.txt", "Serial"));
                Assert.Equal(250, iAlarm);
            }
        }
    }
}
