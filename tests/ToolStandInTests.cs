using System;
using System.IO;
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

        // ジョブ2: 起動時のペアリング（時計がずれていれば合わせる）
        [Fact]
        public void PairingAtStartReadsTheToolAndSetsItsClock()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                clsTools.WriteValue("COM5", "tool.txt", "ClockOffset", "-3600");
                ToolInformation clsTool = null;

                UiThread.Run(async () =>
                {
                    clsTool = await PairAsync(new ScrewDriverManagement(null), clsTools);
                }, Answer);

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
    }
}
