using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SYNETIX.Tests
{
    // 機種定義ファイル define/<機種>.idfn（初期パラメータ）・.rdfn（設定範囲）を使うジョブ
    public class DefineFileTests : IDisposable
    {
        private const int NH1WC = 4;    // CommonDefine.ListModelType の "EYFNH1WC"
        private readonly string strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // 開いたモーダル画面（メッセージボックス）の表題。画面は答えて閉じる
        private readonly List<string> lstDialog = new List<string>();

        public DefineFileTests()
        {
            // 読込側はカレントフォルダの define を見る（プログラムは自分のフォルダから起動される）
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Directory.CreateDirectory(strDir);
        }

        public void Dispose()
        {
            Directory.Delete(strDir, true);
        }

        // パラメータ編集画面を表示して fnTest を行う（開いたモーダル画面は表題を記録して答える）
        private void RunWithEditor(Action<UserControl_Parameter> fnTest)
        {
            UiThread.Run(() =>
            {
                using (Form fmHost = new Form())
                {
                    UserControl_Parameter ucp = new UserControl_Parameter(strDir);
                    fmHost.Controls.Add(ucp);
                    fmHost.Show();
                    fnTest(ucp);
                }
                return Task.FromResult(0);
            }, fm =>
            {
                if (fm.Modal && fm.Visible)
                {
                    lstDialog.Add(fm.Text);
                    fm.DialogResult = DialogResult.OK;
                }
            });
        }

        // プリセットを保存し、メイン画面と同じくパラメータ一覧で選択して表示する
        private CommonDefine.SYNETIX_RESULT ShowPreset(UserControl_Parameter ucp, ParameterInfo clsPI)
        {
            CommonDefine.SaveParameter(Path.Combine(strDir, "Preset1" + CommonDefine.EXT_PRAM), clsPI);
            string strComment = "";
            return ucp.SelectList(new UserControl_HistoryList.HistParaListInfo(3, UserControl_HistoryList.TYPE_String, "Preset1"), null, ref strComment);
        }

        private static TextBox Box(UserControl_Parameter ucp, string strName)
        {
            return (TextBox)ucp.Controls.Find(strName, true)[0];
        }

        // 画面操作と同じ経路でコントロールのイベントを起こす（OnKeyDown, OnClick）
        private static void Raise(Control ctl, string strOnMethod, EventArgs e)
        {
            ctl.GetType().GetMethod(strOnMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(ctl, new object[] { e });
        }

        // プリセットのパラメータを機種の設定範囲とともに表示
        [Fact]
        public void PresetIsShownWithTheRangesOfItsModel()
        {
            ParameterInfo clsPI = new ParameterInfo();
            clsPI.ToolModelType = NH1WC;
            clsPI.ToolMode = 1;
            clsPI.TorqueTarget = 200;
            clsPI.TorqueMAXlimitFlag = false;   // 上限OFFは範囲の上限値を表示
            clsPI.TorqueOffsetCT = 60;

            List<ParameterRange.ParamRange> lstRange = null;
            RunWithEditor(ucp =>
            {
                Assert.Equal(CommonDefine.SYNETIX_RESULT.OK, ShowPreset(ucp, clsPI));
                Assert.Equal("200.0", Box(ucp, "textBox_TorqueTargetValue").Text);
                Assert.Equal("999.9", Box(ucp, "textBox_TorqueMax").Text);
                lstRange = CommonDefine.GetParameterRange(NH1WC);
            });

            Assert.Empty(lstDialog);    // 読込失敗（MSG_CCD05 / MSG_UPR01）なし
            ParameterRange.ParamRange stShutOff = lstRange.Find(n => n.Item == "Shut-offTorque");
            Assert.Equal(50.0, stShutOff.Min);
            Assert.Equal(250.0, stShutOff.Max);
            Assert.Contains(lstRange, n => n.Item == "Correction_Slope");   // NH1では.rdfnにのみある項目
        }

        // 新規プリセットの元になる機種の初期パラメータが、どの機種もプログラム自身の範囲チェックを通る
        [Fact]
        public void EveryModelHasDefaultsWithinItsRanges()
        {
            RunWithEditor(ucp =>
            {
                for (int i = 0; i < CommonDefine.ListModelType.Count; i++)
                {
                    ucp.LoadInitParameter(i);
                    ParameterInfo clsInit = ucp.ParamInitInfo;
                    string strMsg = "";
                    Assert.Equal(i, clsInit.ToolModelType);
                    Assert.Equal(CommonDefine.SYNETIX_RESULT.OK, CommonDefine.CheckParameterInfoValue(clsInit));
                    Assert.True(CommonDefine.CheckCTDT(CommonDefine.GetParameterRange(i), clsInit.TorqueOffsetCT, clsInit.TorqueOffsetDT, clsInit, ref strMsg), strMsg);
                }
            });

            Assert.Empty(lstDialog);
        }

        // 範囲外の値・空欄は編集時に拒否され、Defaultボタンはオフセットを機種の初期値に戻す
        [Fact]
        public void EditRefusesOutOfRangeValueAndDefaultRestoresOffset()
        {
            RunWithEditor(ucp =>
            {
                ucp.LoadInitParameter(NH1WC);
                ShowPreset(ucp, ucp.ParamInitInfo);
                TextBox tbTarget = Box(ucp, "textBox_TorqueTargetValue");
                TextBox tbCT = Box(ucp, "textBox_TorqueOffsetCT");

                tbTarget.Text = "260.0";    // NH1の締付けトルクは 50.0 – 250.0
                Raise(tbTarget, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains(Properties.Resources.CMNstrMsgCaptionErr, lstDialog);
                Assert.Equal(CommonDefine.TbAttentionColor, tbTarget.BackColor);
                Assert.Equal(150.0, ucp.ParamEditInfo.TorqueTarget);

                lstDialog.Clear();
                tbTarget.Text = "240.0";
                Raise(tbTarget, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                tbCT.Text = "1.00";
                Raise(tbCT, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Empty(lstDialog);
                Assert.Equal(240.0, ucp.ParamEditInfo.TorqueTarget);
                Assert.Equal(1.0, ucp.ParamEditInfo.TorqueOffsetCT);

                Raise((Button)ucp.Controls.Find("button_Default", true)[0], "OnClick", EventArgs.Empty);
                Assert.Equal("60.00", tbCT.Text);
                Assert.Equal(60.0, ucp.ParamEditInfo.TorqueOffsetCT);

                // トルク指定の欄を空にしてから「グラフから」に切り替えても、一括チェックは空欄を不備として答える
                ((RadioButton)ucp.Controls.Find("radioButton_SnugPointTorque", true)[0]).Checked = true;
                Box(ucp, "textBox_SnugPointTorque").Text = "";
                ((RadioButton)ucp.Controls.Find("radioButton_SnugPointInput", true)[0]).Checked = true;
                Assert.Equal(CommonDefine.SYNETIX_RESULT.NG, ucp.EditParameTextAll());
            });
        }
    }
}
