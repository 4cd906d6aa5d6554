using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace SYNETIX.Tests
{
    // 波形グラフの画面（作業詳細、グラフから選択）
    public class ChartScreenTests : IDisposable
    {
        private const int WAVE_COUNT = 40;
        private readonly string strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ChartScreenTests()
        {
            Directory.CreateDirectory(strDir);
        }

        public void Dispose()
        {
            Directory.Delete(strDir, true);
        }

        // 履歴行のダブルクリックで開く作業詳細。軸の切替・拡大・ドラッグ移動・作業切替・CSV出力
        [Fact]
        public void WorkDetailsRescalesPansSwitchesWorkAndExports()
        {
            RunUi(() =>
            {
                string strHist = Path.Combine(strDir, "20240501100000");
                WriteSdt(strHist, 1, 15);
                WriteSdt(strHist, 2, 10);
                List<WorkSummary> lstWS = new List<WorkSummary>();
                Assert.True(CommonDefine.MakeWorkList(strHist, ref lstWS));
                Assert.Equal(2u, lstWS[0].WorkNumber);

                // Form_Main.dataGridView_History_CellDoubleClick と同じ引数
                Form_HistoryDetails fm = new Form_HistoryDetails(Tool(false), ReadWork(lstWS, 0), lstWS, false, false, false, false, null);
                fm.ButtonClickEvent += (s, e) =>
                {   // Form_Main.CallBackButtonClickEvent (100+行) と同じく選んだ作業を読んで渡す
                    fm.RenewalHistory(ReadWork(lstWS, e.ClickButton - 100), lstWS, false, false);
                };
                fm.Show();
                Chart ch = Get<Chart>(fm, "chart_WorkWaveform");
                Axis axX = ch.ChartAreas[0].AxisX;
                Axis axY = ch.ChartAreas[0].AxisY;
                Assert.Equal(0.0025, axX.Minimum, 6);      // 時間 [s]
                Assert.Equal(0.1, axX.Maximum, 6);

                // X軸=角度、Y軸=RPM（角度10度/2.5ms）
                Select(fm, "comboBox_Xaxis", 1, "comboBox_Axis_SelectionChangeCommitted");
                Select(fm, "comboBox_Yaxis", 2, "comboBox_Axis_SelectionChangeCommitted");
                Assert.Equal(0, axX.Minimum);
                Assert.Equal(390, axX.Maximum);
                Assert.Equal(666.7, axY.Maximum);
                Assert.StartsWith(Properties.Resources.FHDcbxAxisXAngle, axX.Title);

                // 200% 表示にして左へドラッグ：右端の作業の最後で止まる
                Select(fm, "comboBox_Scale", 4, "comboBox_Scale_SelectionChangeCommitted");
                Assert.Equal(195, axX.Maximum);
                double dX = axX.ValueToPixelPosition(100), dY = axY.ValueToPixelPosition(300);
                Mouse(ch, "OnMouseDown", MouseButtons.Left, dX, dY);
                for (int i = 1; i <= 300; i++)
                {
                    Mouse(ch, "OnMouseMove", MouseButtons.Left, dX - i * 3, dY);
                }
                Mouse(ch, "OnMouseUp", MouseButtons.Left, dX - 900, dY);
                Assert.InRange(axX.Maximum, 390 - 1, 390 + 1);
                Assert.Equal(195, axX.Maximum - axX.Minimum, 6);

                // 作業の切替：角度15度刻みの作業 1 を同じ軸・倍率で
                Select(fm, "comboBox_History", 1, "comboBox_History_SelectionChangeCommitted");
                Assert.Equal(WAVE_COUNT, ch.Series["Series_WorkWaveform"].Points.Count);
                Assert.Equal(585 / 2.0, axX.Maximum);

                // Export → 保存ダイアログ → 完了メッセージ。CSVの見出しは起動時に Form_Main が作る履歴一覧の列名
                Form_Main fmMain;
                using (new Script(() => CloseDialog<Form>()))    // 設定ファイルが無いときのお知らせに答える
                {
                    fmMain = new Form_Main();
                }
                Call(fmMain, "ConstructDGVcolumnTitle");
                string strCsv = Path.Combine(strDir, "work1.csv");
                using (Script sc = new Script(
                    () => AnswerSaveDialog(strCsv),
                    () => CloseDialog<Form_MessageDialog>()))
                {
                    Call(fm, "button_Export_Click", null, EventArgs.Empty);
                    PumpUntil(() => sc.Finished);
                    sc.Check();
                }
                Assert.True(File.ReadAllLines(strCsv).Length > WAVE_COUNT);
                fm.Close();
                fmMain.Dispose();
            });
        }

        // グラフから選択。矩形のドラッグ（プロット外は止まる）、開始角度と閾値を選び Yes で編集中パラメータへ
        [Fact]
        public void SelectFromGraphWritesStartAngleAndThresholdIntoTheEditor()
        {
            RunUi(() =>
            {
                WriteSdt(strDir, 1, 15);
                List<WorkSummary> lstWS = new List<WorkSummary>();
                CommonDefine.MakeWorkList(strDir, ref lstWS);
                WorkInformation clsWI = ReadWork(lstWS, 0);
                ParameterInfo clsPI = new ParameterInfo();
                clsPI.ToolModelType = -1;
                clsPI.SnugDetectStartAngle = 90;

                // Form_Main.CallBackClickBtnFromUCPEvent (コード1) と同じ引数
                Form_SelectFromGraph fm = new Form_SelectFromGraph(clsPI, clsWI, lstWS, false, true, false, false);
                Chart chW = Get<Chart>(fm, "chart_WorkWaveform");
                Chart chE = Get<Chart>(fm, "chart_WorkEnlarge");
                double dThreshold = 0;
                using (Script sc = new Script(
                    () => !Get<bool>(fm, "bInitial"),
                    () =>
                    {   // 拡大グラフで上り区間をクリック → 閾値 = トルク差 / 角度差
                        Axis axX = chE.ChartAreas[0].AxisX, axY = chE.ChartAreas[0].AxisY;
                        int i = Enumerable.Range(0, WAVE_COUNT - 1).First(n => clsWI.WaveData[n].uiAngle >= axX.Minimum
                                    && clsWI.WaveData[n + 1].uiAngle <= axX.Maximum && clsWI.WaveData[n + 1].usTorqueAD > clsWI.WaveData[n].usTorqueAD);
                        WorkInformation.WaveInfo w0 = clsWI.WaveData[i], w1 = clsWI.WaveData[i + 1];
                        double dPx = axX.ValueToPixelPosition((w0.uiAngle + w1.uiAngle) / 2.0);
                        double dPy = axY.ValueToPixelPosition((w0.dTorqueForView[0] + w1.dTorqueForView[0]) / 2);
                        Mouse(chE, "OnMouseMove", MouseButtons.None, dPx, dPy);
                        Mouse(chE, "OnMouseClick", MouseButtons.Left, dPx, dPy);
                        dThreshold = (w1.dTorque[0] - w0.dTorque[0]) / (w1.uiAngle - w0.uiAngle);
                        Assert.Equal(dThreshold.ToString("F2"), Get<Label>(fm, "label_Threshold").Text);
                        Assert.Single(chE.Annotations);
                        return true;
                    },
                    () =>
                    {   // 矩形をプロットの左下の外までドラッグ：X軸の開始値と最小トルクで止まり、拡大グラフも追従
                        Annotation ano = chW.Annotations[chW.Annotations.IndexOf("Rectangle")];
                        Axis axX = chW.ChartAreas[0].AxisX, axY = chW.ChartAreas[0].AxisY;
                        double dPx = axX.ValueToPixelPosition(ano.X + ano.Width / 2), dPy = axY.ValueToPixelPosition(ano.Y + ano.Height / 2);
                        Mouse(chW, "OnMouseDown", MouseButtons.Left, dPx, dPy);
                        Mouse(chW, "OnMouseMove", MouseButtons.Left, -300, chW.Height + 300);
                        Mouse(chW, "OnMouseUp", MouseButtons.Left, -300, chW.Height + 300);
                        Assert.Equal(0, ano.X);
                        Assert.Equal(clsWI.WaveData.Min(w => w.dTorqueForView[0]), ano.Y, 6);
                        Assert.Equal(ano.X, chE.ChartAreas[0].AxisX.Minimum);
                        Assert.Equal(ano.Y, chE.ChartAreas[0].AxisY.Minimum);
                        return true;
                    },
                    () =>
                    {   // 検出開始角度の線を 300 度へ
                        Axis axX = chW.ChartAreas[0].AxisX;
                        double dPy = chW.ChartAreas[0].AxisY.ValueToPixelPosition(chW.ChartAreas[0].AxisY.Maximum) + 3;
                        Mouse(chW, "OnMouseDown", MouseButtons.Left, axX.ValueToPixelPosition(90), dPy);
                        Mouse(chW, "OnMouseMove", MouseButtons.Left, axX.ValueToPixelPosition(300), dPy);
                        Mouse(chW, "OnMouseUp", MouseButtons.Left, axX.ValueToPixelPosition(300), dPy);
                        Assert.InRange(fm.JudgmentStartAngle, 298, 302);
                        Get<Button>(fm, "button_Yes").PerformClick();
                        return true;
                    }))
                {
                    DialogResult dr = fm.ShowDialog();
                    sc.Check();
                    Assert.Equal(DialogResult.OK, dr);
                }

                // Form_Main と同じく Yes の値を編集中パラメータへ書く
                UserControl_Parameter ucp = new UserControl_Parameter(strDir);
                ucp.SetSnugPointValues(1, fm.JudgmentThreshNmdeg, fm.JudgmentStartAngle);
                Assert.Equal(((int)fm.JudgmentStartAngle).ToString(), Get<TextBox>(ucp, "textBox_SnugPointStartAngle").Text);
                Assert.Equal(dThreshold.ToString("F2"), Get<TextBox>(ucp, "textBox_SnugPointDetectionThreshold").Text);
                ucp.Dispose();
                fm.Dispose();
            });
        }

        // 「Setting」は最新の作業詳細を開き、続けて簡易設定を自動で開く
        [Fact]
        public void SettingOpensWorkDetailsAndThenTheQuickSettings()
        {
            RunUi(() =>
            {
                WriteSdt(strDir, 1, 15);
                List<WorkSummary> lstWS = new List<WorkSummary>();
                CommonDefine.MakeWorkList(strDir, ref lstWS);
                ToolInformation clsTool = Tool(true);
                // 起動時に Form_Main が作るパラメータ編集画面が、簡易設定で見せる項目 (CommonDefine.ListPanelDisp) を決める
                new UserControl_Parameter(strDir).Dispose();

                // Form_Main の「Setting」と同じ引数 (bSview = true)
                Form_HistoryDetails fm = new Form_HistoryDetails(clsTool, ReadWork(lstWS, 0), lstWS, false, false, false, true, null);
                Form_Settings fmSet = null;
                using (Script sc = new Script(
                    () => (fmSet = Application.OpenForms.OfType<Form_Settings>().FirstOrDefault()) != null && fmSet.Visible,
                    () =>
                    {
                        Chart ch = Get<Chart>(fm, "chart_WorkWaveform");
                        Assert.Equal(WAVE_COUNT, ch.Series["Series_WorkWaveform"].Points.Count);
                        Assert.Equal(0.1, ch.ChartAreas[0].AxisX.Maximum, 6);
                        Assert.Equal("20.0", Get<TextBox>(fmSet, "textBox_TargetValue").Text);
                        Get<Button>(fmSet, "button_Close").PerformClick();
                        return true;
                    },
                    () =>
                    {
                        if (Application.OpenForms.OfType<Form_Settings>().Any() || !fm.Enabled)
                        {
                            return false;
                        }
                        fm.Close();
                        return true;
                    }))
                {
                    fm.ShowDialog();
                    sc.Check();
                }
                fm.Dispose();
            });
        }

        // オフセット画面の作業一覧でダブルクリックすると作業詳細（オフセット用の小さい表示）
        [Fact]
        public void OffsetWorkListOpensWorkDetails()
        {
            RunUi(() =>
            {
                ToolInformation clsTool = Tool(true);
                Form_Offset fmOfs = new Form_Offset(clsTool, null);
                // 工具から吸い出したとき（GetWorkInfoFromTool → SaveWorkInfo）と同じ場所に書き、Form_Main と同じく作業一覧を更新
                WriteSdt(Path.Combine(clsTool.HistoryFolder, CommonDefine.OffsetAcquireFolder), 1, 15);
                fmOfs.Show();
                fmOfs.RenewalWork();
                UserControl_WorkTag tag = All(fmOfs).OfType<UserControl_WorkTag>().First(t => Get<int>(t, "iListNumber") > 0);

                using (Script sc = new Script(
                    () => Application.OpenForms.OfType<Form_HistoryDetails>().Any(f => f.Visible),
                    () =>
                    {
                        Form_HistoryDetails fm = Application.OpenForms.OfType<Form_HistoryDetails>().First();
                        Chart ch = Get<Chart>(fm, "chart_WorkWaveform");
                        Assert.Equal(WAVE_COUNT, ch.Series["Series_WorkWaveform"].Points.Count);
                        Assert.Equal(0.1, ch.ChartAreas[0].AxisX.Maximum, 6);
                        Assert.False(Get<Button>(fm, "button_Settings").Visible);
                        fm.Close();
                        return true;
                    }))
                {
                    Call(tag, "WorkTag_MouseDoubleClick", tag, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                    sc.Check();
                }
                fmOfs.Dispose();
            });
        }

        #region 手伝い

        /// <summary>
        /// 工具から吸い出した作業と同じく ScrewDriverManagement.SaveWorkInfo で .sdt を書く。
        /// 40点: 時間 2.5ms 刻み、角度 iAngleStep 刻み、トルクA/D は 20点目から立ち上がる（最大で 20 Nm 表示）
        /// </summary>
        private static void WriteSdt(string strFolder, int iNo, int iAngleStep)
        {
            WorkSummary clsWS = new WorkSummary();
            clsWS.WorkNumber = (uint)iNo;
            clsWS.WorkYear = 24;
            clsWS.WorkMonth = 5;
            clsWS.WorkDay = 1;
            clsWS.WorkHour = 10;
            clsWS.WorkSecond = (byte)iNo;
            clsWS.WorkResult = true;
            clsWS.TorqueTarget = 20;
            clsWS.TorqueResult = 20;

            byte[] bHead = new byte[128];
            bHead[0] = 1;
            BitConverter.GetBytes((ushort)WAVE_COUNT).CopyTo(bHead, 2);
            BitConverter.GetBytes((uint)(19 * iAngleStep)).CopyTo(bHead, 18);    // 着座前の角度
            BitConverter.GetBytes((ushort)2080).CopyTo(bHead, 26);               // トルク結果のA/D
            BitConverter.GetBytes((ushort)100).CopyTo(bHead, 78);                // CT = 1.00
            List<byte> lstS = new List<byte>(bHead);
            for (int i = 0; i < WAVE_COUNT; i++)
            {
                int iAngle = i * iAngleStep;
                lstS.AddRange(BitConverter.GetBytes((ushort)(25 * (i + 1))));
                lstS.AddRange(BitConverter.GetBytes((ushort)iAngle));
                lstS.AddRange(BitConverter.GetBytes((ushort)(i < 20 ? 40 + i * 2 : 80 + (i - 19) * 100)));
                lstS.Add((byte)Math.Max(0, i - 19));
                lstS.Add((byte)((iAngle >> 16) << 7));
            }
            Assert.True(new ScrewDriverManagement(null).SaveWorkInfo(clsWS, lstS, strFolder, iNo));
        }

        /// <summary>
        /// Form_Main.ReadWorkInfo と同じく一覧の作業の .sdt を読む
        /// </summary>
        private static WorkInformation ReadWork(List<WorkSummary> lstWS, int iRow)
        {
            WorkInformation clsWI = new WorkInformation();
            clsWI.Summary = lstWS[iRow];
            byte[] bHead = new byte[112];
            List<WorkInformation.WaveInfo> lstWave = new List<WorkInformation.WaveInfo>();
            WorkSummary clsWS = new WorkSummary();
            double dCT = 0, dDT = 0;
            Assert.True(CommonDefine.ReadSDTfile(Path.Combine(lstWS[iRow].FolderPath, lstWS[iRow].SdtFileName), ref bHead, ref lstWave, ref clsWS, ref dCT, ref dDT));
            clsWI.WaveData = lstWave;
            return clsWI;
        }

        private ToolInformation Tool(bool bConnected)
        {
            ToolInformation clsTool = new ToolInformation();
            clsTool.SerialNumber = "SYNETIX1WC00000001";
            clsTool.Connected = bConnected;
            clsTool.HistoryFolder = Path.Combine(strDir, "History", clsTool.SerialNumber);
            clsTool.ParameterInfo = new ParameterInfo();
            clsTool.ParameterInfo.ToolModelType = -1;
            clsTool.ParameterInfo.TorqueTarget = 20;
            return clsTool;
        }

        /// <summary>
        /// 画面の操作を UiThread で走らせ、終わったら開いたままの画面を片付ける
        /// </summary>
        private static void RunUi(Action act)
        {
            try
            {
                UiThread.Run(() =>
                {
                    act();
                    return Task.CompletedTask;
                }, null);
            }
            finally
            {
                foreach (Form fm in Application.OpenForms.Cast<Form>().ToList())
                {
                    fm.Dispose();
                }
            }
        }

        private static T Get<T>(object obj, string strName)
        {
            return (T)obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static void Call(object obj, string strName, params object[] args)
        {
            obj.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        /// <summary>
        /// コンボボックスを選んで、そのフォームの SelectionChangeCommitted 処理を呼ぶ
        /// </summary>
        private static void Select(Form fm, string strCombo, int iIndex, string strHandler)
        {
            ComboBox cb = Get<ComboBox>(fm, strCombo);
            cb.SelectedIndex = iIndex;
            Call(fm, strHandler, cb, EventArgs.Empty);
        }

        /// <summary>
        /// マウス操作をコントロール自身の OnMouseXxx に送る（チャートの処理 → フォームのイベント処理の順）
        /// </summary>
        private static void Mouse(Control ctl, string strOn, MouseButtons btn, double dX, double dY)
        {
            typeof(Control).GetMethod(strOn, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(ctl, new object[] { new MouseEventArgs(btn, 1, (int)Math.Round(dX), (int)Math.Round(dY), 0) });
        }

        private static IEnumerable<Control> All(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                yield return c;
                foreach (Control cc in All(c))
                {
                    yield return cc;
                }
            }
        }

        private static void PumpUntil(Func<bool> fnDone)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(30);
            while (!fnDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 開いた保存ダイアログ (Mono) にファイル名を入れて保存を押す
        /// </summary>
        private static bool AnswerSaveDialog(string strPath)
        {
            Form fmDlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == Properties.Resources.CCDstrSaveFDTitle && f.Visible);
            if (fmDlg == null)
            {
                return false;
            }
            All(fmDlg).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
            All(fmDlg).OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
            return true;
        }

        private static bool CloseDialog<T>() where T : Form
        {
            T fmDlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
            if (fmDlg == null)
            {
                return false;
            }
            fmDlg.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// モーダル画面をタイマーで順に操作する。各手順は済んだら true を返す。
        /// 失敗・時間切れのときは開いている画面を閉じて、あとで Check が例外を投げる
        /// </summary>
        private sealed class Script : IDisposable
        {
            private readonly Func<bool>[] aStep;
            private readonly System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer { Interval = 100 };
            private int iStep;
            private int iTick;
            private Exception exError;

            public Script(params Func<bool>[] aS)
            {
                aStep = aS;
                tm.Tick += Tick;
                tm.Start();
            }

            public bool Finished
            {
                get { return iStep >= aStep.Length || exError != null; }
            }

            private void Tick(object sender, EventArgs e)
            {
                tm.Stop();
                try
                {
                    if (++iTick > 300)
                    {
                        throw new TimeoutException("step " + iStep);
                    }
                    if (aStep[iStep]())
                    {
                        iStep++;
                    }
                }
                catch (Exception ex)
                {
                    exError = ex;
                    foreach (Form fm in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    {
                        fm.Close();
                    }
                    return;
                }
                if (!Finished)
                {
                    tm.Start();
                }
            }

            public void Dispose()
            {
                tm.Dispose();
            }

            public void Check()
            {
                tm.Stop();
                if (exError != null)
                {
                    throw new Exception("step " + iStep + " failed", exError);
                }
                Assert.True(Finished, "step " + iStep + " not done");
            }
        }

        #endregion
    }
}
