using System;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// ツールへの書込み前の確認：ツールの現在値と編集後の値を並べ、変わる項目に色を付ける
    /// OK = DialogResult.OK（書込む）、キャンセル = DialogResult.Cancel（ツールの値のまま）
    /// </summary>
    public partial class Form_ConfirmParam : Form
    {
        #region フィールド
        private ParameterInfo clsToolParam;         // ツールの現在のパラメータ
        private ParameterInfo clsEditedParam;       // 編集後のパラメータ
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="toolParam">ツールの現在のパラメータ</param>
        /// <param name="editedParam">編集後のパラメータ</param>
        public Form_ConfirmParam(ParameterInfo toolParam, ParameterInfo editedParam)
        {
            InitializeComponent();

            clsToolParam = toolParam;
            clsEditedParam = editedParam;

            SetAllTextInForm();
            MakeParamList();

            ActiveControl = button_OK;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ツールを抜かれた時などに外部から閉じる（書込まない）
        /// </summary>
        public void ForcedClose()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// パラメータ編集画面と同じ項目名・単位・表示形式で一覧を作る
        /// </summary>
        private void MakeParamList()
        {
            string strTrq = " [" + CommonDefine.StrTorqueUnit + "]";
            string strDeg = " [" + Properties.Resources.CMNstrUnitDegree + "]";
            string strS = " " + CommonDefine.UNIT_S;
            string strOFF = Properties.Resources.CMNstrOFF;

            // 機種・モード
            AddParamRow(Properties.Resources.UPRlblModelNumber,
                p => (p.ToolModelType >= 0 && p.ToolModelType < CommonDefine.ListModelType.Count) ? CommonDefine.ListModelType[p.ToolModelType] : "");
            AddParamRow(Properties.Resources.UPRlblModeSetting,
                p => p.ToolMode == (int)ParameterInfo.TOOL_MODE.F_MODE ? Properties.Resources.UPRrbtModeF
                   : SelectText(p.ToolMode, Properties.Resources.UPRrbtModeQualifier, Properties.Resources.UPRrbtModeStandAlone));

            // トルク
            AddParamRow(Properties.Resources.UPRlblShutOffTorque + strTrq, p => TorqueText(p.TorqueTarget, "F1"));
            AddParamRow(Properties.Resources.UPRlblUpperTorqueLimit + strTrq, p => p.TorqueMAXlimitFlag ? TorqueText(p.TorqueMAXlimit, "F1") : strOFF);
            AddParamRow(Properties.Resources.UPRlblLowerTorqueLimit + strTrq, p => p.TorqueMINlimitFlag ? TorqueText(p.TorqueMINlimit, "F1") : strOFF);
            AddParamRow(Properties.Resources.UPRlblOffsetSlope, p => TorqueText(p.TorqueOffsetCT, "F2"));
            AddParamRow(Properties.Resources.UPRlblOffsetIntercept, p => TorqueText(p.TorqueOffsetDT, "F2"));

            // 角度
            AddParamRow(Properties.Resources.UPRchkAngleShutoffByAngleError.Replace(CommonDefine.SUB_NEWLINE, ""),
                p => p.AngleShutOff ? Properties.Resources.FCPstrEnable : Properties.Resources.FCPstrDisable);
            AddParamRow(Properties.Resources.UPRlblAngleNoLoad + " " + Properties.Resources.UPRlblAngleUpperLimit + strDeg,
                p => p.AngleNLmaxlimitFlag ? ((int)p.AngleNLmaxlimit).ToString() : strOFF);
            AddParamRow(Properties.Resources.UPRlblAngleNoLoad + " " + Properties.Resources.UPRlblAngleLowerLimit + strDeg,
                p => p.AngleNLminlimitFlag ? ((int)p.AngleNLminlimit).ToString() : strOFF);
            AddParamRow(Properties.Resources.UPRlblAngleAfterSnug + " " + Properties.Resources.UPRlblAngleUpperLimit + strDeg,
                p => p.AngleASmaxlimitFlag ? ((int)p.AngleASmaxlimit).ToString() : strOFF);
            AddParamRow(Properties.Resources.UPRlblAngleAfterSnug + " " + Properties.Resources.UPRlblAngleLowerLimit + strDeg,
                p => p.AngleASminlimitFlag ? ((int)p.AngleASminlimit).ToString() : strOFF);

            // 回転数
            AddParamRow(Properties.Resources.UPRlblRPMNoLoad + " " + CommonDefine.UNIT_RPM, p => ((int)p.RpmNoLoadValue).ToString());
            AddParamRow(Properties.Resources.UPRchkRPMSpeedControl, p => OnOffText(p.RpmVariableSpeedCont));

            // スナグポイント（しきい値・開始角度は検知方法で使う方だけ）
            AddParamRow(Properties.Resources.UPRlblItemSnugPoint,
                p => SelectText(p.SnugMode, Properties.Resources.UPRrbtSnugPointPulseStarts, Properties.Resources.UPRrbtSnugPointInput, Properties.Resources.UPRrbtSnugPointTorque));
            AddParamRow(Properties.Resources.UPRlblSnugPointThreshold,
                p => p.SnugMode == (int)ParameterInfo.SNUG_MODE.GRAPH ? TorqueText(p.SnugDetectThresh, "F2") + " " + CommonDefine.StrTorqueUnit + CommonDefine.UNIT_PER + Properties.Resources.CMNstrUnitDegree
                   : p.SnugMode == (int)ParameterInfo.SNUG_MODE.SHUTOFF_TORQUE ? TorqueText(p.SnugPointTorque, "F1") + " " + CommonDefine.StrTorqueUnit : "");
            AddParamRow(Properties.Resources.UPRlblSnugPointStartAngle + strDeg,
                p => p.SnugMode == (int)ParameterInfo.SNUG_MODE.GRAPH ? ((int)p.SnugDetectStartAngle).ToString() : "");
            AddParamRow(Properties.Resources.UPRrbtSnugPointDetectionLevel, p => p.SnugPointDetectionLevel.ToString());

            // ストレージ
            AddParamRow(Properties.Resources.UPRlblStorageFull,
                p => SelectText(p.StorageFull, Properties.Resources.UPRrbtAutoDelete, Properties.Resources.UPRrbtFasteningProhibited));

            // 補助機能
            AddParamRow(Properties.Resources.UPRchkSupportDisableReverse, p => OnOffText(p.DisableReverse));
            AddParamRow(Properties.Resources.UPRlblSupportRundownError.Replace(CommonDefine.SUB_NEWLINE, "") + strS, p => p.RundownErrDetecValue.ToString("F1"));
            AddParamRow(Properties.Resources.UPRlblSupportRetightening.Replace(CommonDefine.SUB_NEWLINE, "") + strS, p => p.RetightPrevention.ToString("F1"));
            AddParamRow(Properties.Resources.UPRlblSupportCrossThread,
                p => SelectText(p.CrossThreadReduction, Properties.Resources.UPRrbtSupportThreadOff, Properties.Resources.UPRrbtSupportThreadSoftStartUp, Properties.Resources.UPRrbtSupportThread360Reverse));
            AddParamRow(Properties.Resources.UPRrbtSupportThreadSoftStartUp + strS,
                p => p.CrossThreadReduction == (int)ParameterInfo.CROSS_THREAD_REDUCTION.SSUS_TIMING ? p.SSUStiming.ToString("F1") : "");
            AddParamRow(Properties.Resources.UPRlblSupportSnugTorqueDetection.Replace(CommonDefine.SUB_NEWLINE, "") + strS, p => p.SnugDetectDelay.ToString("F1"));
            AddParamRow(Properties.Resources.UPRchkSupportCancelDataBeforeSnug.Replace(CommonDefine.SUB_NEWLINE, ""), p => OnOffText(p.CancelBeforeSnug));

            // その他
            AddParamRow(Properties.Resources.UPRlblOthersBuzzer,
                p => SelectText(p.Buzzer, Properties.Resources.UPRrbtOthersBuzzerOff, Properties.Resources.UPRrbtOthersBuzzerOK, Properties.Resources.UPRrbtOthersBuzzerNOK));

            dataGridView_Param.ClearSelection();
        }

        /// <summary>
        /// １項目を追加し、値が変わる行に色を付ける
        /// </summary>
        private void AddParamRow(string strItem, Func<ParameterInfo, string> fncText)
        {
            string strCurrent = fncText(clsToolParam);
            string strNew = fncText(clsEditedParam);

            int iRow = dataGridView_Param.Rows.Add(strItem, strCurrent, strNew);
            if (strCurrent != strNew)
            {
                dataGridView_Param.Rows[iRow].DefaultCellStyle.BackColor = CommonDefine.DgvRowsUpdateColor;
                dataGridView_Param.Rows[iRow].DefaultCellStyle.SelectionBackColor = CommonDefine.DgvRowsUpdateColor;
            }
        }

        /// <summary>
        /// トルク値（Nm保持）を選択中の単位で表示
        /// </summary>
        private static string TorqueText(double dTorque, string strFormat)
        {
            return CommonDefine.ChangeUnitTorqueVal(dTorque).ToString(strFormat);
        }

        private static string OnOffText(bool bOn)
        {
            return bOn ? Properties.Resources.CMNstrON : Properties.Resources.CMNstrOFF;
        }

        /// <summary>
        /// 選択肢の番号を画面のラジオボタンの文言にする（範囲外は番号のまま）
        /// </summary>
        private static string SelectText(int iNo, params string[] strTexts)
        {
            return (iNo >= 0 && iNo < strTexts.Length) ? strTexts[iNo] : iNo.ToString();
        }

        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);

            Text = Properties.Resources.FCPfrmTitle;
            Column_Current.HeaderText = Properties.Resources.FCPdgvClmCurrentParam;
            Column_New.HeaderText = Properties.Resources.FCPdgvClmNewParam;
            button_OK.Text = Properties.Resources.CMNbtnOK;
            button_Cancel.Text = Properties.Resources.CMNbtnCanccel;
        }
        #endregion
    }
}
