using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SYNETIX.Tests
{
    /// <summary>
    /// 共通ダイアログ（確認・警告、プリセット追加、パラメータ確認、工具選択）を通るジョブ
    /// </summary>
    public class CommonDialogTests : IDisposable
    {
        private const string SERIAL = "NH1WC00000001";
        private static readonly FieldInfo fiInstaller =
            typeof(ProjectSettings).GetField("bUsingInstaller", BindingFlags.NonPublic | BindingFlags.Static);
        // 画面の処理の await の続きがこのスレッドで走るように（Dispose で戻す）
        private readonly IDisposable postHere = UiThread.PostToThisThread();

        private readonly StandInToolFolder clsTools = new StandInToolFolder();
        private readonly string strCwdOrg = Directory.GetCurrentDirectory();
        private readonly string strTop;             // メイン画面のデータフォルダ（既定の c:\Lorvolin\ToolManager_EYFSW102）
        private readonly List<string> lstDialogText = new List<string>();   // 答えたダイアログの文言
        private readonly List<Form> lstAnswered = new List<Form>();
        private readonly System.Windows.Forms.Timer timerAnswer = new System.Windows.Forms.Timer { Interval = 50 };
        private Func<Form, bool> fnAnswer;          // 開いたダイアログに答える（false: まだ答えない）
        private Form_Main fmMain;

        public CommonDialogTests()
        {
            // プログラムフォルダ（カレント）を一時フォルダに置く。データフォルダは既定の場所に作っておく
            Directory.SetCurrentDirectory(clsTools.Root);
            fiInstaller.SetValue(null, false);
            strTop = Path.Combine(clsTools.Root, "c:", CommonDefine.STR_MANUFACTURE, CommonDefine.STR_SYNETIX);
            Directory.CreateDirectory(Path.Combine(strTop, CommonDefine.STR_HISTORY));
            Directory.CreateDirectory(Path.Combine(strTop, CommonDefine.STR_PARAMETER));
            CommonDefine.SetTopDataFolderPath(strTop);
            // 機種定義ファイル（define\*.idfn, *.rdfn）はプログラムフォルダから読まれる
            string strDefine = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CommonDefine.STR_DEFINE);
            Directory.CreateDirectory(Path.Combine(clsTools.Root, CommonDefine.STR_DEFINE));
            foreach (string strFile in Directory.GetFiles(strDefine))
            {
                File.Copy(strFile, Path.Combine(clsTools.Root, CommonDefine.STR_DEFINE, Path.GetFileName(strFile)));
            }

            fnAnswer = Yes;
            timerAnswer.Tick += (s, e) => AnswerOpenDialogs();
            timerAnswer.Start();
        }

        public void Dispose()
        {
            // 終了の手順（設定の保存とログの終了）は通さずに画面を片付ける（ログは開いたまま）
            fmMain?.Dispose();
            timerAnswer.Dispose();
            postHere.Dispose();
            fiInstaller.SetValue(null, true);
            Directory.SetCurrentDirectory(strCwdOrg);
            clsTools.Dispose();
        }

        #region 画面の操作
        // 確認は右ボタン(Yes)、パラメータ確認は OK ボタンを押す。その他の画面は OK。ペアリング画面はペアリングボタン
        private static bool Yes(Form fm)
        {
            if (fm is Form_ToolInitialConnection)
            {
                Press(fm, "button_Pairing");
                return false;
            }
            if (fm is Form_MessageDialog || fm is Form_ConfirmParam)
            {
                return Press(fm, (fm is Form_MessageDialog) ? "button_Yes" : "button_OK");
            }
            fm.DialogResult = DialogResult.OK;
            return true;
        }

        // 確認は左ボタン(No)、パラメータ確認はキャンセルボタンを押す
        private static bool No(Form fm)
        {
            return Press(fm, (fm is Form_MessageDialog) ? "button_No" : "button_Cancel");
        }

        // いちばん上に開いているダイアログに一度だけ答える（処理中表示は閉じられるのを待つだけ）
        private void AnswerOpenDialogs()
        {
            Form fm = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is Form_Main) && !(f is Form_ComInProcess) && f.Visible);
            if (fm == null || lstAnswered.Contains(fm))
            {
                return;
            }
            string strText = AllText(fm);
            if (fnAnswer(fm))
            {
                lstAnswered.Add(fm);
                lstDialogText.Add(strText);
            }
        }

        private static string AllText(Control c)
        {
            return c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(AllText));
        }

        private static void Pump(Func<bool> fnDone)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(180);
            while (!fnDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(fnDone());
        }

        // ボタンを押す（タイマーの外で: 押した先で開く画面にもタイマーが答えられるように）
        private static bool Press(Form fm, string strButton)
        {
            Button btn = Find<Button>(fm, strButton);
            if (!btn.Enabled || !btn.Visible)
            {
                return false;
            }
            fm.BeginInvoke((Action)btn.PerformClick);
            return true;
        }

        private static T Find<T>(Control c, string strName) where T : Control
        {
            return (T)c.Controls.Find(strName, true).Single();
        }

        // 起動してメイン画面を開き、工具一覧ができるまで待つ
        private void OpenMainWindow()
        {
            // 同じプロセスで前に閉じたメイン画面がログを閉じていても、新しいプロセスの起動と同じく書けるように
            CommonDefine.LogWriteStart(Path.Combine(clsTools.Root, CommonDefine.STR_SYNETIX + ".log"), "");
            fmMain = new Form_Main();
            fmMain.Show();
            Pump(() => Field<Panel>("panel_ToolList").Controls.Count > 0 && fmMain.Enabled);
        }

        private T Field<T>(string strName)
        {
            return (T)typeof(Form_Main).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fmMain);
        }

        // メイン画面のイベント処理を呼び、画面が操作できる状態に戻るまで待つ
        private void Call(string strMethod, params object[] args)
        {
            typeof(Form_Main).GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fmMain, args);
            Pump(() => fmMain.Enabled && !Application.OpenForms.Cast<Form>().Any(f => f is Form_ComInProcess));
        }

        // 確認で Esc キーを押す
        private static bool Escape(Form fm)
        {
            MethodInfo miKey = typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
            fm.BeginInvoke((Action)(() => miKey.Invoke(fm, new object[] { Keys.Escape })));
            return true;
        }

        // 工具一覧の工具タグ、パラメータ一覧・履歴一覧のタグをクリック
        private void SelectTool(string strSerial)
        {
            int i = Field<List<ToolInformation>>("lstToolInfo").FindIndex(n => n.SerialNumber == strSerial);
            Call("CallBackSelectToolEvent", fmMain, new CommonDefine.SelectTagEventArgs(i));
        }

        private int ListIndex(string strList, string strTitle)
        {
            return Field<List<UserControl_HistoryList.HistParaListInfo>>(strList).FindIndex(n => n.strTagTitle == strTitle);
        }

        private void MakeToolFolder(string strFolder)
        {
            Directory.CreateDirectory(Path.Combine(strTop, CommonDefine.STR_HISTORY, strFolder));
            File.WriteAllText(Path.Combine(strTop, CommonDefine.STR_HISTORY, strFolder, CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT), "");
        }

        private string MakePreset(string strName, double dTorque)
        {
            ParameterInfo clsPI = new ParameterInfo();
            clsPI.ToolModelType = CommonDefine.ListModelType.IndexOf("EYFNH1WC");
            clsPI.ToolMode = 1;
            clsPI.TorqueTarget = dTorque;
            clsPI.TorqueMAXlimit = dTorque * 1.2;
            clsPI.TorqueMINlimit = dTorque * 0.8;
            clsPI.TorqueOffsetCT = 60;
            clsPI.RpmNoLoadValue = 1700;
            clsPI.Comment = "preset " + strName;
            string strPath = Path.Combine(strTop, CommonDefine.STR_PARAMETER, strName + CommonDefine.EXT_PRAM);
            Assert.True(CommonDefine.SaveParameter(strPath, clsPI));
            return strPath;
        }

        // プリセット追加の画面に名前とコメントを入れて追加を押す
        private static Func<Form, bool> AddPreset(string strName, string strComment)
        {
            return fm =>
            {
                if (!(fm is Form_AddPreset))
                {
                    return Yes(fm);
                }
                Find<TextBox>(fm, "textBox_Name").Text = strName;
                Find<TextBox>(fm, "textBox_Comment").Text = strComment;
                return Press(fm, "button_Add");
            };
        }

        // パラメータ編集欄に打ち込む（キー入力で編集中になる）
        private void TypeParameter(string strTextBox, string strValue)
        {
            TextBox tb = Find<TextBox>(Field<UserControl_Parameter>("uctrParameter"), strTextBox);
            MethodInfo miKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in strValue)
            {
                miKeyPress.Invoke(tb, new object[] { new KeyPressEventArgs(c) });
            }
            tb.Text = strValue;
            Pump(() => Field<bool>("bEditingParameter"));
        }

        private static ParameterInfo LoadPreset(string strPath)
        {
            ParameterInfo clsPI = new ParameterInfo();
            Assert.True(CommonDefine.LoadParameter(strPath, ref clsPI));
            return clsPI;
        }
        #endregion

        // 履歴フォルダの削除は確認を出し、OK で消す
        [Fact]
        public void DeleteHistoryAsksAndDeletesOnOk()
        {
            MakeToolFolder(SERIAL);
            string strHistory = Path.Combine(strTop, CommonDefine.STR_HISTORY, SERIAL, "20240501102030");
            Directory.CreateDirectory(strHistory);
            File.WriteAllBytes(Path.Combine(strHistory, "00001" + CommonDefine.EXT_SDT), new byte[16]);
            OpenMainWindow();
            SelectTool(SERIAL);

            Call("CallBackClickBtnFromUCHLEvent", fmMain, new CommonDefine.ButtonClickEventArgs(12, ListIndex("lstHistoryInfo", "20240501102030")));

            Assert.Contains(Properties.Resources.MSG_FMN16, lstDialogText.Last());
            Assert.False(Directory.Exists(strHistory));
            Assert.Equal(-1, ListIndex("lstHistoryInfo", "20240501102030"));
        }

        // プリセットの削除は確認を出し、キャンセル・Esc では残し、OK で消す
        [Fact]
        public void DeletePresetKeepsItOnCancelAndDeletesItOnOk()
        {
            string strPreset = MakePreset("P1", 100);
            OpenMainWindow();

            fnAnswer = No;
            Call("CallBackClickBtnFromUCPLEvent", fmMain, new CommonDefine.ButtonClickEventArgs(12, ListIndex("lstParameterInfo", "P1")));
            Assert.Contains(Properties.Resources.MSG_FMN30, lstDialogText.Last());
            Assert.True(File.Exists(strPreset));

            fnAnswer = Escape;
            Call("CallBackClickBtnFromUCPLEvent", fmMain, new CommonDefine.ButtonClickEventArgs(12, ListIndex("lstParameterInfo", "P1")));
            Assert.True(File.Exists(strPreset));

            fnAnswer = Yes;
            Call("CallBackClickBtnFromUCPLEvent", fmMain, new CommonDefine.ButtonClickEventArgs(12, ListIndex("lstParameterInfo", "P1")));
            Assert.False(File.Exists(strPreset));
            Assert.Equal(-1, ListIndex("lstParameterInfo", "P1"));
        }

        // 編集中に別のプリセットを選ぶと破棄を確認し、いいえでは編集を続け、はいで切り替える
        [Fact]
        public void SwitchingPresetWhileEditingAsksToDiscardTheEdits()
        {
            MakePreset("P1", 100);
            MakePreset("P2", 50);
            OpenMainWindow();
            Call("CallBackSelectParameterEvent", fmMain, new CommonDefine.SelectTagEventArgs(ListIndex("lstParameterInfo", "P1")));
            TypeParameter("textBox_TorqueTargetValue", "90.0");
            TextBox tbTorque = Find<TextBox>(Field<UserControl_Parameter>("uctrParameter"), "textBox_TorqueTargetValue");

            fnAnswer = No;
            Call("CallBackSelectParameterEvent", fmMain, new CommonDefine.SelectTagEventArgs(ListIndex("lstParameterInfo", "P2")));
            Assert.Contains(Properties.Resources.MSG_FMN05, lstDialogText.Last());
            Assert.True(Field<bool>("bEditingParameter"));
            Assert.Equal("90.0", tbTorque.Text);

            fnAnswer = Yes;
            Call("CallBackSelectParameterEvent", fmMain, new CommonDefine.SelectTagEventArgs(ListIndex("lstParameterInfo", "P2")));
            Assert.False(Field<bool>("bEditingParameter"));
            Assert.Equal(ListIndex("lstParameterInfo", "P2"), Field<int>("iSelectedParameterNumber"));
            Assert.Equal("50.0", tbTorque.Text);
        }

        // 新規作成は工具の機種を示して名前とコメントを聞き、その名前のプリセットを作って選ぶ
        [Fact]
        public void CreateNewAsksNameAndCommentAndMakesThePreset()
        {
            MakeToolFolder(SERIAL);
            OpenMainWindow();
            SelectTool(SERIAL);
            string strModel = null;
            Func<Form, bool> fnAdd = AddPreset("M6 bolt", "line 2");
            fnAnswer = fm =>
            {
                if (fm is Form_AddPreset)
                {
                    strModel = Find<Label>(fm, "label_ModelType").Text;
                }
                return fnAdd(fm);
            };

            Call("CallBackSelectParameterEvent", fmMain, new CommonDefine.SelectTagEventArgs(ListIndex("lstParameterInfo", CommonDefine.CREATE_NEW_TAG)));

            Assert.Equal("EYFNH1W", strModel);
            string strPath = Path.Combine(strTop, CommonDefine.STR_PARAMETER, "M6 bolt" + CommonDefine.EXT_PRAM);
            Assert.Equal("line 2", LoadPreset(strPath).Comment);
            Assert.Equal(ListIndex("lstParameterInfo", "M6 bolt"), Field<int>("iSelectedParameterNumber"));
        }

        // 新しいプリセットとして保存は名前とコメントを聞き、編集中の値で新しいプリセットを作る
        [Fact]
        public void SaveAsNewPresetWritesTheEditedValuesUnderTheNewName()
        {
            string strP1 = MakePreset("P1", 100);
            OpenMainWindow();
            Call("CallBackSelectParameterEvent", fmMain, new CommonDefine.SelectTagEventArgs(ListIndex("lstParameterInfo", "P1")));
            TypeParameter("textBox_TorqueTargetValue", "90.0");
            fnAnswer = AddPreset("P1 copy", "softer");

            Call("button_ParameterAdd2Preset_Click", fmMain, EventArgs.Empty);

            ParameterInfo clsNew = LoadPreset(Path.Combine(strTop, CommonDefine.STR_PARAMETER, "P1 copy" + CommonDefine.EXT_PRAM));
            Assert.Equal(90.0, clsNew.TorqueTarget);
            Assert.Equal("softer", clsNew.Comment);
            Assert.Equal(100.0, LoadPreset(strP1).TorqueTarget);
            Assert.Contains(lstDialogText, s => s.Contains(Properties.Resources.MSG_FHD01));
        }

        // プリセット追加の画面は、空の名前と既にあるプリセットの名前を断って開いたままにする
        [Fact]
        public void AddPresetRefusesAnEmptyOrExistingName()
        {
            MakePreset("P1", 100);
            Form_AddPreset fmAdd = new Form_AddPreset();
            string[] strNames = { "", "P1" };
            int iStep = 0;
            fnAnswer = fm =>
            {
                if (!(fm is Form_AddPreset))
                {
                    return Yes(fm);
                }
                if (lstDialogText.Count < iStep)
                {
                    return false;       // 前の名前への返事（エラー表示）待ち
                }
                if (iStep == strNames.Length)
                {
                    return Press(fm, "button_Cancel");
                }
                Find<TextBox>(fm, "textBox_Name").Text = strNames[iStep++];
                Press(fm, "button_Add");
                return false;           // 断られて開いたまま
            };

            fmAdd.ShowDialog();

            Assert.Contains(Properties.Resources.MSG_CCD01, lstDialogText[0]);
            Assert.Contains(Properties.Resources.MSG_CCD13, lstDialogText[1]);
            Assert.Equal("Cancel", fmAdd.PresetValue.btn);
            fmAdd.Dispose();
        }

        // 取り込むCSVの名前が既にあるプリセットと同じ時、「名前を変える」で別名を聞いてそこへ取り込む
        [Fact]
        public void ImportingACsvWithAnExistingNameSavesItUnderANewName()
        {
            string strP1 = MakePreset("P1", 100);
            ParameterInfo clsPI = LoadPreset(strP1);
            clsPI.TorqueTarget = 80;
            string strCsv = Path.Combine(clsTools.Root, "P1.csv");
            Assert.True(new ExportCsv(CommonDefine.CSV_PARAMETER).Write_ParameterInformation(clsPI, strCsv, "P1"));
            Func<Form, bool> fnAdd = AddPreset("P1 imported", "");
            fnAnswer = fm => (fm is Form_MessageDialog && lstDialogText.Count == 0) ? No(fm) : fnAdd(fm);

            string strName = "";
            ParameterInfo clsRead = new ParameterInfo();
            Assert.True(new ExportCsv(CommonDefine.CSV_PARAMETER).Read_ParameterInformation(strCsv, Path.Combine(strTop, CommonDefine.STR_PARAMETER), ref strName, ref clsRead));

            Assert.Contains(Properties.Resources.MSG_CCD13, lstDialogText[0]);
            Assert.Equal("P1 imported", strName);
            Assert.Equal(80.0, LoadPreset(Path.Combine(strTop, CommonDefine.STR_PARAMETER, "P1 imported" + CommonDefine.EXT_PRAM)).TorqueTarget);
            Assert.Equal(100.0, LoadPreset(strP1).TorqueTarget);
        }

        // ツールへ送る前に現在値と編集値を並べ、変わる項目に色を付ける。キャンセルは送らず、OK で書き込む
        [Fact]
        public void WritingToTheToolShowsTheChangesAndWritesOnlyOnOk()
        {
            clsTools.AddTool();
            // オフセット校正が書く小数2桁の CT/DT は、ほかの項目を書き換えても変わらない
            clsTools.WriteValue("COM5", "parameters.txt", "TorqueOffsetCT", "61.55");
            clsTools.WriteValue("COM5", "parameters.txt", "TorqueOffsetDT", "0.25");
            OpenMainWindow();
            Assert.Equal(CommonDefine.CONNECTED_TOOL_US, Field<List<UserControl_HistoryList.HistParaListInfo>>("lstParameterInfo")[Field<int>("iSelectedParameterNumber")].strTagTitle);
            TypeParameter("textBox_TorqueTargetValue", "105.0");
            List<string> lstChanged = new List<string>();
            Func<Form, bool> fnConfirm = fm =>
            {
                if (fm is Form_ConfirmParam)
                {
                    lstChanged = Find<DataGridView>(fm, "dataGridView_Param").Rows.Cast<DataGridViewRow>()
                        .Where(r => r.DefaultCellStyle.BackColor == CommonDefine.DgvRowsUpdateColor)
                        .Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value + ">" + r.Cells[2].Value).ToList();
                }
                return fm is Form_ConfirmParam ? No(fm) : Yes(fm);
            };

            fnAnswer = fnConfirm;
            Call("button_ParameterApply_Click", fmMain, EventArgs.Empty);
            Assert.Equal(new[] { Properties.Resources.UPRlblShutOffTorque + " [Nm]=100.0>105.0" }, lstChanged);
            Assert.Equal("100", clsTools.ReadValue("COM5", "parameters.txt", "TorqueTarget"));

            fnAnswer = Yes;
            Call("button_ParameterApply_Click", fmMain, EventArgs.Empty);
            Assert.Contains(Properties.Resources.MSG_CSM13, lstDialogText.Last());
            Assert.Equal(105.0, double.Parse(clsTools.ReadValue("COM5", "parameters.txt", "TorqueTarget"), System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal("61.55", clsTools.ReadValue("COM5", "parameters.txt", "TorqueOffsetCT"));
            Assert.Equal("0.25", clsTools.ReadValue("COM5", "parameters.txt", "TorqueOffsetDT"));
        }

        // 「工具を開く」で非表示の工具を選ぶと、その履歴フォルダを表に戻して工具一覧に出す
        [Fact]
        public void OpenToolShowsAHiddenToolAgain()
        {
            MakeToolFolder(SERIAL);
            MakeToolFolder(".NH1WP00000002");
            OpenMainWindow();
            Assert.Equal(-1, Field<List<ToolInformation>>("lstToolInfo").FindIndex(n => n.SerialNumber == "NH1WP00000002"));
            fnAnswer = fm =>
            {
                if (!(fm is Form_SelectTool))
                {
                    return Yes(fm);
                }
                DataGridView dgvHide = Find<DataGridView>(fm, "dataGridView_Hide");
                dgvHide.Rows[0].Selected = true;
                Press(fm, "button_Display");
                return Press(fm, "button_OK");
            };

            Call("CallBackSelectToolEvent", fmMain, new CommonDefine.SelectTagEventArgs(0));

            Assert.True(Directory.Exists(Path.Combine(strTop, CommonDefine.STR_HISTORY, "NH1WP00000002")));
            Assert.False(Directory.Exists(Path.Combine(strTop, CommonDefine.STR_HISTORY, ".NH1WP00000002")));
            Assert.Contains(Field<List<ToolInformation>>("lstToolInfo"), n => n.SerialNumber == "NH1WP00000002");
            Assert.Contains(Field<ScrewDriverManagement>("ctrToolManage").GetToolList(), n => n.SerialNumber == "NH1WP00000002");
            Assert.Empty(Field<ScrewDriverManagement>("ctrToolManage").GetHiddenToolList());
        }
    }
}
