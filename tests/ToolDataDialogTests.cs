using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SYNETIX.Properties;
using Xunit;

namespace SYNETIX.Tests
{
    /// <summary>
    /// ツールデータの画面: Form_Main と同じく画面を ShowDialog で開き、ボタンを押して
    /// スタンドインツールから読み（書き）、ScrewDriverManagement が出す結果の画面に答えて閉じる
    /// </summary>
    public class ToolDataDialogTests
    {
        private const string SERIAL = "NH1WC00000001";

        private static ToolInformation Tool()
        {
            ToolInformation clsTool = new ToolInformation();
            clsTool.COMname = "COM5";
            clsTool.SerialNumber = SERIAL;
            clsTool.ModelNumber = "EYFNH1WC";
            clsTool.FirmwareVer = new[] { "1.02.03", "", "", "", "", "", "", "" };
            return clsTool;
        }

        /// <summary>
        /// 画面を開き、手順を順に行う（各手順は画面が押せる状態に戻ってから）。
        /// ファイル選択の画面は開いた時のフォルダ名を lstFolder に記録して strPick（フルパス）を選び、
        /// 結果の画面は Yes で閉じてその文言を返す
        /// </summary>
        private static List<string> Run(Func<Form> fnOpen, string strPick, List<string> lstFolder, params Action<Form>[] fnSteps)
        {
            Form fmTool = null;
            List<string> lstMessage = new List<string>();
            int iStep = 0;
            bool bBusy = false;
            UiThread.Run(async () =>
            {
                await Task.Yield();
                fmTool = fnOpen();
                fmTool.ShowDialog();
                fmTool.Dispose();
            }, fm =>
            {
                if (AnswerMessage(fm, lstMessage))
                {
                    return;
                }
                if (fm.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && fm.Visible)
                {
                    lstFolder.Add(All(fm).OfType<ComboBox>().First(cb => cb.GetType().Name == "DirComboBox").Text);
                    ComboBox cbName = All(fm).OfType<ComboBox>().First(cb => cb.GetType() == typeof(ComboBox)
                        && cb.DropDownStyle == ComboBoxStyle.DropDown);
                    // 消えないフォルダへ移ってから選ぶ（Mono は最後に開いていたフォルダを覚え、それが消えていると次から開けない）
                    cbName.Text = AppDomain.CurrentDomain.BaseDirectory;
                    ((Button)fm.AcceptButton).PerformClick();
                    cbName.Text = strPick;
                    ((Button)fm.AcceptButton).PerformClick();
                }
                else if (fm == fmTool && fm.Visible && !bBusy && fm.Controls["button_Close"].Enabled
                    && Application.OpenForms.Cast<Form>().All(f => f == fm || !f.Visible))
                {
                    // 前の手順が終わって画面が押せる状態に戻ったので次へ（最後は閉じる）
                    Action<Form> fnNext = iStep < fnSteps.Length ? fnSteps[iStep++] : (f => f.Close());
                    bBusy = true;
                    fm.BeginInvoke(new Action(() => { fnNext(fm); bBusy = false; }));
                }
            });
            return lstMessage;
        }

        /// <summary>
        /// 結果の画面なら Yes で閉じてその文言を lstMessage に加える
        /// </summary>
        private static bool AnswerMessage(Form fm, List<string> lstMessage)
        {
            if (!(fm is Form_MessageDialog) || fm.DialogResult != DialogResult.None)
            {
                return false;
            }
            lstMessage.Add(fm.Controls.Find("label_Message", true)[0].Text);
            fm.DialogResult = DialogResult.Yes;
            return true;
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x))
                {
                    yield return y;
                }
            }
        }

        private static Action<Form> Click(string strButton)
        {
            return fm => UiThread.Click(fm, strButton);
        }

        private static Action<Form> Enter(string strTextBox, string strValue)
        {
            return fm => fm.Controls[strTextBox].Text = strValue;
        }

        private static byte[] FirmwareFile(int iHeadType)
        {
            // ヘッダ（ビッグエンディアン）: 種別（正しくは2）、ヘッダサイズ 8、ファイルサイズ。2042バイトのフレーム2つに分かれる大きさ
            byte[] bFile = new byte[3000];
            new Random(1).NextBytes(bFile);
            byte[] bHead = { 0, (byte)iHeadType, 0, 8, 0, 0, (byte)(bFile.Length >> 8), (byte)bFile.Length };
            Array.Copy(bHead, bFile, bHead.Length);
            return bFile;
        }

        private static string[] SavedFile(StandInToolFolder clsTools, string strFolder)
        {
            string strDir = Path.Combine(clsTools.DataFolder, strFolder, SERIAL);
            return Directory.Exists(strDir) ? Directory.GetFiles(strDir) : new string[0];
        }

        // 前回のフォルダから選んだファームファイルをツールへ送る
        [Fact]
        public void FirmwareUpdateSendsTheChosenFileToTheTool()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                string strFile = Path.Combine(clsTools.Root, "lastfw", "new.bin");
                Directory.CreateDirectory(Path.GetDirectoryName(strFile));
                File.WriteAllBytes(strFile, FirmwareFile(2));
                List<string> lstFolder = new List<string>();

                List<string> lstMessage = Run(() => new Form_FirmwareUpdate(Tool(), new ScrewDriverManagement(null), Path.GetDirectoryName(strFile)),
                    strFile, lstFolder, Click("button_Browse"), Click("button_Update"));

                Assert.Equal(new[] { "lastfw" }, lstFolder);
                Assert.Equal(new[] { Resources.CMNstrMsgSendFW_2 }, lstMessage);
                Assert.Equal(FirmwareFile(2), File.ReadAllBytes(Path.Combine(clsTools.ToolPath(), "firmware.bin")));
            }
        }

        // ヘッダ種別が2でないファイル、無いファイルは送らずにエラー。使ったフォルダは次回のために返す
        [Fact]
        public void FirmwareUpdateRejectsAFileWhoseHeaderTypeIsNot2OrThatIsGone()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                string strFile = Path.Combine(clsTools.Root, "old.bin");
                File.WriteAllBytes(strFile, FirmwareFile(1));
                Form_FirmwareUpdate fmFW = null;

                List<string> lstMessage = Run(() => fmFW = new Form_FirmwareUpdate(Tool(), new ScrewDriverManagement(null), AppDomain.CurrentDomain.BaseDirectory),
                    strFile, new List<string>(), Click("button_Browse"), Click("button_Update"));

                Assert.Equal(new[] { Resources.CMNstrMsgSendFW_6 }, lstMessage);
                Assert.False(File.Exists(Path.Combine(clsTools.ToolPath(), "firmware.bin")));
                Assert.Equal(clsTools.Root, fmFW.strbackPath);

                // 選んだ後で無くなったファイルも送れず、失敗を返す（成功の音を鳴らさない）
                ScrewDriverManagement.ScrewDriverResult stResult = new ScrewDriverManagement.ScrewDriverResult();
                UiThread.Run(async () => stResult = await new ScrewDriverManagement(null).SendFirmwareProc("COM5", SERIAL, strFile + ".gone"),
                    fm => AnswerMessage(fm, lstMessage));
                Assert.Equal(Resources.CMNstrMsgSendFW_7, lstMessage.Last());
                Assert.False(stResult.bResult);
            }
        }

        // 指定件数（新しい方から）の操作履歴を Log\<シリアル>\<日時>.csv に保存
        [Fact]
        public void EventLogSavesTheLatestLogsAsCsv()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                CommonDefine.SetTopDataFolderPath(clsTools.DataFolder);
                File.WriteAllLines(Path.Combine(clsTools.ToolPath(), "eventlog.txt"), new[]
                {
                    "2024/05/01 10:00:00 0x0101", "2024/05/02 11:00:00 0x0202", "2024/05/03 12:00:00 0x0303",
                });

                List<string> lstMessage = Run(() => new Form_EventLog(Tool(), new ScrewDriverManagement(null)), null, null,
                    Enter("textBox_Count", "2"), Click("button_Get"));

                Assert.Equal(new[] { Resources.CMNstrMsgReciveLog_3 }, lstMessage);
                string[] strLine = File.ReadAllLines(SavedFile(clsTools, CommonDefine.STR_LOG).Single());
                Assert.Equal(3, strLine.Length);
                Assert.Contains("0x0202", strLine[1]);
                Assert.Contains("2024/05/03", strLine[2]);
            }
        }

        // 統計を Statistics\<シリアル>\<日時>.csv に保存
        [Fact]
        public void StatisticsSavesTheLatestStatisticsAsCsv()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                CommonDefine.SetTopDataFolderPath(clsTools.DataFolder);
                File.WriteAllLines(Path.Combine(clsTools.ToolPath(), "statistics.txt"), new[]
                {
                    "2024/05/01 10:00:00 1 2 3 4 5 6 7 8 9 10 11", "2024/05/02 11:00:00 21 22 23 24 25 26 27 28 29 30 31",
                });

                List<string> lstMessage = Run(() => new Form_Statistics(Tool(), new ScrewDriverManagement(null)), null, null,
                    Enter("textBox_Count", "1"), Click("button_Get"));

                Assert.Equal(new[] { Resources.CMNstrMsgRecivestatistics_3 }, lstMessage);
                string[] strLine = File.ReadAllLines(SavedFile(clsTools, CommonDefine.STR_STATISTICS).Single());
                Assert.Equal(2, strLine.Length);
                Assert.Contains("2024/05/02", strLine[1]);
            }
        }

        // 無線状態を WirelessStatus\<シリアル>\<日時>.csv に保存
        [Fact]
        public void WirelessStatusSavesTheToolsRecordsAsCsv()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                CommonDefine.SetTopDataFolderPath(clsTools.DataFolder);
                File.WriteAllLines(Path.Combine(clsTools.ToolPath(), "wireless.txt"), new[]
                {
                    "2024/05/01 10:00:00 11 -52 340 2 30 9 " + string.Join(" ", Enumerable.Range(1, 21)),
                });

                List<string> lstMessage = Run(() => new Form_WirelessStatus(Tool(), new ScrewDriverManagement(null)), null, null,
                    Click("button_GetWireless"));

                Assert.Equal(new[] { Resources.CMNstrMsgReciveWireless_3 }, lstMessage);
                Assert.Contains("340", File.ReadAllText(SavedFile(clsTools, CommonDefine.STR_WIRELESS).Single()));
            }
        }

        // 開始アドレス（16進）から指定バイト数を DebugLog\<シリアル>\<日時>.bin に保存
        [Fact]
        public void DebugLogSavesTheMemoryFromTheStartAddress()
        {
            using (StandInToolFolder clsTools = new StandInToolFolder())
            {
                clsTools.AddTool();
                CommonDefine.SetTopDataFolderPath(clsTools.DataFolder);
                File.WriteAllText(Path.Combine(clsTools.ToolPath(), "debuglog.txt"), "00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F 10 11");

                List<string> lstMessage = Run(() => new Form_DebugLog(Tool(), new ScrewDriverManagement(null)), null, null,
                    Enter("textBox_Address", "0A"), Enter("textBox_Count", "3"), Click("button_GetDebugLog"));

                Assert.Equal(new[] { Resources.CMNstrMsgDebugLog_3 }, lstMessage);
                Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C }, File.ReadAllBytes(SavedFile(clsTools, CommonDefine.STR_DEBUGLOG).Single()));
            }
        }
    }
}
