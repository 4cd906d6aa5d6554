using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SYNETIX.Tests
{
    // メイン画面のジョブ: 起動、終了、オプション、対応工具、ソフトウェアバージョン
    public class MainWindowTests : IDisposable
    {
        private readonly string strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string strCwdOrg = Directory.GetCurrentDirectory();
        private readonly int iUnitOrg = CommonDefine.UnitSelNo;
        private readonly int iCsvOrg = CommonDefine.Csv;
        private readonly bool bOffsetOrg = CommonDefine.ShowOffsetParam;
        private static readonly FieldInfo fiInstaller =
            typeof(ProjectSettings).GetField("bUsingInstaller", BindingFlags.NonPublic | BindingFlags.Static);

        private Form_Main fmMain;
        private Action<Form> actAnswer = AnswerYes;                  // 開いたダイアログへの応答
        private readonly List<Form> lstAnswered = new List<Form>();
        private readonly List<string> lstDialogText = new List<string>(); // 応答したダイアログの全文言

        // UIスレッドで、プログラムフォルダを一時フォルダに置いて（インストーラ不使用時の配置: 設定・ログ・
        // 既定のデータフォルダ "c:/Lorvolin/..." もここ）メイン画面を開き、fnTest の後に閉じる。
        // 初回起動のダイアログにはすべて OK/Yes で答える
        private void RunWithMainWindow(Action fnTest)
        {
            Directory.CreateDirectory(strDir);
            Directory.SetCurrentDirectory(strDir);
            fiInstaller.SetValue(null, false);

            UiThread.Run(async () =>
            {
                await Task.Yield(); // タイマーの外で動かし、開いたダイアログにタイマーが答えられるようにする
                CultureInfo ciUi = Thread.CurrentThread.CurrentUICulture;   // UIスレッドは他のテストも使う
                fmMain = new Form_Main();
                fmMain.Show();
                // 工具一覧ができるまで（起動時の工具検索の完了）待つ
                for (int i = 0; i < 400 && Field<Panel>("panel_ToolList").Controls.Count == 0; i++)
                {
                    await Task.Delay(50);
                }
                try
                {
                    fnTest();
                }
                finally
                {
                    if (!fmMain.IsDisposed)
                    {
                        actAnswer = AnswerYes;
                        fmMain.Close();
                    }
                    Thread.CurrentThread.CurrentUICulture = ciUi;
                }
            }, AnswerDialog);
        }

        private static void AnswerYes(Form f)
        {
            f.DialogResult = (f is Form_MessageDialog) ? DialogResult.Yes : DialogResult.OK;
        }

        private void AnswerDialog(Form f)
        {
            if (f is Form_Main || !f.Visible || lstAnswered.Contains(f))
            {
                return;
            }
            lstAnswered.Add(f);
            lstDialogText.Add(AllText(f));
            actAnswer(f);
        }

        private static string AllText(Control c)
        {
            return c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(AllText));
        }

        private T Field<T>(string strName)
        {
            return (T)typeof(Form_Main).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fmMain);
        }

        private void Click(string strMenuItem)
        {
            Field<ToolStripMenuItem>(strMenuItem).PerformClick();
        }

        private static T Find<T>(Form f, string strName) where T : Control
        {
            return (T)f.Controls.Find(strName, true).Single();
        }

        public void Dispose()
        {
            // 終了でログが閉じられるので、起動前と同じ未開始のログに戻す
            typeof(CommonDefine).GetField("objLogWriter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new WriteLog());
            fiInstaller.SetValue(null, true);
            CommonDefine.UnitSelNo = iUnitOrg;
            CommonDefine.Csv = iCsvOrg;
            CommonDefine.ShowOffsetParam = bOffsetOrg;
            Directory.SetCurrentDirectory(strCwdOrg);
            if (Directory.Exists(strDir))
            {
                Directory.Delete(strDir, true);
            }
        }

        // 初回起動はデータフォルダの作成を問い、OK で History/Parameter を作ってメイン画面を開く
        [Fact]
        public void FirstStartCreatesTheDataFolderAndShowsTheMainWindow()
        {
            RunWithMainWindow(() =>
            {
                Assert.True(fmMain.Visible);
                Assert.Equal(Properties.Resources.FMNtabHistory, Field<TabControl>("tabControl_Main").TabPages[0].Text);
                Assert.IsType<UserControl_ToolList>(Field<Panel>("panel_ToolList").Controls[0]);
            });

            Assert.Contains(lstDialogText, s => s.Contains(Properties.Resources.MSG_FMN02));
            string strTop = Path.Combine(strDir, "c:", CommonDefine.STR_MANUFACTURE, CommonDefine.STR_SYNETIX);
            Assert.True(Directory.Exists(Path.Combine(strTop, CommonDefine.STR_HISTORY)));
            Assert.True(Directory.Exists(Path.Combine(strTop, CommonDefine.STR_PARAMETER)));
        }

        // ファイル→終了は確認を出し、キャンセルでは閉じず、OK で設定ファイルを書いて閉じる
        [Fact]
        public void ExitAsksFirstAndClosesOnlyOnOk()
        {
            string strConf = Path.Combine(strDir, CommonDefine.STR_SYNETIX + ".conf");
            RunWithMainWindow(() =>
            {
                actAnswer = f => f.DialogResult = DialogResult.Cancel;
                Click("exitToolStripMenuItem");
                Assert.Contains(Properties.Resources.MSG_FMN27, lstDialogText.Last());
                Assert.False(fmMain.IsDisposed);
                Assert.False(File.Exists(strConf));

                actAnswer = AnswerYes;
                Click("exitToolStripMenuItem");
                Assert.True(fmMain.IsDisposed);
                Assert.True(File.Exists(strConf));
            });
        }

        // オプションで言語・単位・既定タブ・CSV区切り・表示列を変えると保存され、メイン画面が言い換わる
        [Fact]
        public void OptionsAreKeptAndTheMainWindowIsRelabelled()
        {
            RunWithMainWindow(() =>
            {
                actAnswer = f =>
                {
                    Find<RadioButton>(f, "radioButton_Japanese").Checked = true;
                    Find<RadioButton>(f, "radioButton_Ftlbs").Checked = true;
                    Find<RadioButton>(f, "radioButton_TabHistory").Checked = true;
                    Find<RadioButton>(f, "radioButton_Semicolon").Checked = true;
                    Find<CheckBox>(f, "checkBox_BatteryLevel").Checked = false;
                    Find<Button>(f, "button_Done").PerformClick();
                };
                Click("optionToolStripMenuItem");

                SettingInfo clsSet = fmMain.SettingInformation;
                Assert.Equal(new[] { 0, 2, 0, 1 }, new[] { clsSet.Language, clsSet.Unit, clsSet.ActiveTab, clsSet.Csv });
                Assert.Equal(1, CommonDefine.Csv);
                Assert.Equal(CommonDefine.LANGUAGE_JP, Properties.Resources.CMNstrLanguage);
                Assert.Equal(Properties.Resources.FMNmnsFile, Field<ToolStripMenuItem>("fileToolStripMenuItem").Text);
                Assert.EndsWith("[" + CommonDefine.StrTorqueUnitArray[2] + "]", Form_Main.ColumnTitle[5]);
                Assert.False(Field<DataGridView>("dataGridView_History").Columns["Column_BatteryLevel"].Visible);
            });
        }

        // ヘルプ→対応工具は全モデルを一覧する
        [Fact]
        public void CompatibleToolsListsEveryModel()
        {
            RunWithMainWindow(() => Click("compatibleToolsToolStripMenuItem"));
            foreach (string strModel in CommonDefine.ListModelType)
            {
                Assert.Contains(strModel, lstDialogText.Last(s => s.Contains(Properties.Resources.FMNmnsCompatibleTools)));
            }
        }

        // ヘルプ→ソフトウェアバージョンは製品名とバージョンを示す
        [Fact]
        public void SoftwareVersionShowsTheProgramVersion()
        {
            RunWithMainWindow(() => Click("softwareVersionToolStripMenuItem"));
            Version ver = typeof(Form_Main).Assembly.GetName().Version;
            Assert.Contains(lstDialogText, s => s.Contains("Lorvolin ToolManager_EYFSW102 Version " + ver.Major + "." + ver.Minor.ToString("D2")));
        }
    }
}
