/*
 * Feeds parameter sets into this editor and carries the hosting screens' settings into it. The
 * first SelectList loads a set from a file or from a connected tool. The second SelectList and
 * CreateNewParameter also keep a restore copy in _paramBeforeEditInfo, which UndoEditing copies
 * back into the working copy _paramEditInfo. ChangeOption, CreateRadioButtonText and the Enable
 * methods change what is shown, and SetSnugPointValues and SetOffsetValues write results from
 * other dialogs into the working copy. EditParameTextAll validates every text box and then the
 * CT/DT offsets, returning NG on the first failure.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SYNETIX
{
	/// <summary>選択されているリストの読込および文言の変更</summary>
	public partial class UserControl_Parameter : UserControl
	{
		#region 選択されているリストからデータ取得

		/// <summary>選択されているリストの読込</summary>
		/// <param name="stPinfo">パラメータ一覧表示情報</param>
		/// <param name="clsTI">工具情報</param>
		/// <param name="comment">「Comments」内容</param>
		/// <returns>処理結果【SYNETIX_RESULT】</returns>
		public CommonDefine.SYNETIX_RESULT SelectList(UserControl_HistoryList.HistParaListInfo stPinfo, ToolInformation clsTI, ref string comment)
		{
			// 編集があったかどうか
			bEditing = false;
			// Both edit flags are cleared before loading so the newly loaded set counts as
			// unedited; the other SelectList and UndoEditing reset the same pair.
			bEditingBfo = false;

			// 戻り値
			var ret = CommonDefine.SYNETIX_RESULT.OK;

			// パラメータ一覧情報
			UserControl_HistoryList.HistParaListInfo clsProlistInfo = stPinfo;

			// 表示順読込・接続
			_iTypeDisp = clsProlistInfo.iType;
			// Only the file type and the connected-tool type load anything here; any other type
			// leaves ret at OK and goes on with whatever _paramEditInfo already holds.
			switch (_iTypeDisp)
			{
				case UserControl_HistoryList.TYPE_String:
					_dispFileName = clsProlistInfo.strTagTitle;
					ret = LoadDisc();
					break;

				case UserControl_HistoryList.TYPE_ConnectedTool:
					ret = ConnectTool(clsTI.ParameterInfo, true);
					break;
			}
			// On NG the display is cleared and nothing below runs, so the range list and the
			// comment argument keep their previous values.
			if (ret == CommonDefine.SYNETIX_RESULT.NG)
			{
				DispClear();
				return ret;
			}

			// -1 is the value CreateNewParameter writes for a set with no tool type yet, and it
			// selects ApplyGUI(false) below instead of ApplyGUI(true).
			int toolType = _paramEditInfo.ToolModelType;
			// パラメータの制限値リストを読込
			editListParamRange = CommonDefine.GetParameterRange(toolType);
			// Commentsを取得
			comment = _paramEditInfo.Comment;
			// 工具情報
			if (toolType == -1)
			{
				ApplyGUI(false);
			}
			else
			{
				ApplyGUI(true);
			}
			return ret;
		}

		/// <summary>
		/// 指定されたパラメータのデータを表示
		/// （シミュレーションからの使用）
		/// </summary>
		/// <param name="clsPI">パラメータ情報</param>
		public void SelectList(ParameterInfo clsPI)
		{
			// 編集があったかどうか
			bEditing = false;
			bEditingBfo = false;

			// The working copy and the restore copy come from two separate Clone calls, so
			// UndoEditing has its own object to copy back from.
			_paramEditInfo = (ParameterInfo)clsPI.Clone();

			// 工具名更新のために保持
			_paramBeforeEditInfo = (ParameterInfo)clsPI.Clone();
			// 工具種別によるリストを保持
			connectToolNumIndex = _paramEditInfo.ToolModelType;
			ApplyGUI(true);
		}
		#endregion
		#region 選択されているリストから文言の変更

		/// <summary>パラメータ項目の表示制御</summary>
		/// <param name="clsSInfo">各種設定情報</param>
		public void ChangeOption(SettingInfo clsSInfo)
		{
			// 単位の読込
			SettingInfo setting = clsSInfo;

			// Torque values are converted only when the unit number actually changes, so repeated
			// calls with the same unit leave the displayed values alone.
			if (setting.Unit != _iCurrentUnitNo)
			{
				// 工具のトルクの値変更単位を変更
				ChangeTorqueValUnit(setting.Unit);
				// 変更したトルクの値変更単位自身で表示されている値を更新。
				ChangeTorqueValToTextBox();
			}

			// Each flag is stored at its DISP_NAME index, and DispParamItem pairs index i with
			// ArrayPanelName[i] for i from 0 to 6, so the two orders have to agree for the right
			// panel to be shown or hidden.
			_lstDispParamItem[( int )CommonDefine.DISP_NAME.TORQUE] = setting.ShowTorque;         // 'Method: TORQUE'
			_lstDispParamItem[( int )CommonDefine.DISP_NAME.ANGLE] = setting.ShowAngle;           // 'Method: ANGLE'
			_lstDispParamItem[( int )CommonDefine.DISP_NAME.SNUG] = setting.ShowSnugPoint;        // 'SNUG POINT'
			_lstDispParamItem[( int )CommonDefine.DISP_NAME.RPM] = setting.ShowRPM;               // 'MOTOR SPEED'
			_lstDispParamItem[( int )CommonDefine.DISP_NAME.STORAGE] = setting.ShowStorageFull;      // 'STORAGE FULL'
			_lstDispParamItem[( int )CommonDefine.DISP_NAME.SUPPORT] = setting.ShowSupportFeatures; // 'SUPPORT FEATURES'
			_lstDispParamItem[( int )CommonDefine.DISP_NAME.BUZZER] = setting.ShowOthers;            // 'OTHERS'

			// TorqueOffset CT/DT
			bOffsetShow = setting.ShowParamOffsetCTDT;

			// Layout runs only after all seven flags and bOffsetShow are set, because it reads
			// both to stack the panels and size this control.
			DispParamItem();

			// フォーム取得用のリストに現在の制御状態を保持
			CommonDefine.ListPanelDisp = _lstDispParamItem;

			// 文言変更
			SetAllTextInForm();
			RelocationByLanguage();
			this.Refresh();
		}

		/// <summary>新規のパラメータの作成</summary>
		/// <param name="newParamPath">保存した編集内容の保存先ファイル名</param>
		/// <returns>処理結果【true：成功、false：失敗】</returns>
		public bool CreateNewParameter(ref string newParamPath)
		{
			// 初期化
			var ret = true;
			var clsPI = new ParameterInfo();
			// ツールの種別とMode
			clsPI.ToolModelType = -1;   // -1:種別未接続を示す

			// 新規ファイル生成
			var srcFileName = CommonDefine.NewParameterName;
			// The fixed new-parameter name is tried first in the parameter folder, and
			// ChangeFileName derives further candidates; the loop exits only on a path that
			// File.Exists reports as missing.
			var path = CommonDefine.ParamFolderPath + Path.DirectorySeparatorChar + srcFileName + CommonDefine.EXT_PRAM;
			while (File.Exists(path))
			{
				path = CommonDefine.ChangeFileName(path);
			}

			// If saving fails, the method returns before any field or newParamPath changes, so the
			// editor keeps showing the previous set.
			ret = CommonDefine.SaveParameter(path, clsPI);
			if (!ret)
			{
				return ret;
			}

			// 新規に作成されたパラメータファイルの保存先を保持
			newParamPath = Path.GetFileNameWithoutExtension(path);

			// 編集前のパラメータにコピー
			_paramBeforeEditInfo = (ParameterInfo)_paramEditInfo.Clone();
			// 編集パラメータはnew
			_paramEditInfo = (ParameterInfo)clsPI.Clone();
			// パラメータ名
			_dispFileName = newParamPath;
			ApplyGUI(false);
			return true;
		}

		/// <summary>ToolMode、SnugMode、CrossThreadReduction、Buzzer、StorageFullの7個文言の読込</summary>
		public void CreateRadioButtonText()
		{
			// Each text list is cleared and rebuilt in the same index order as its radio button
			// list, then published on CommonDefine.
			if( _listTextToolMode.Count != 0 ) _listTextToolMode.Clear();
			for ( int i = 0; i < _listRadioBtnToolMode.Count; i++ )
			{
				// Tool-mode slots may hold null; an empty string is added for each one so text
				// indices stay aligned with button indices. The other four lists are read without
				// this check.
				if ( _listRadioBtnToolMode[i] != null )
				{
					_listTextToolMode.Add( _listRadioBtnToolMode[i].Text );
				}
				else
				{
					_listTextToolMode.Add( "" );
				}
			}
			CommonDefine.ListToolMode = _listTextToolMode;

			if ( _listTextSnugMode.Count != 0 ) _listTextSnugMode.Clear();
			for ( int i = 0; i < _listRadioBtnSnugMode.Count; i++ )
			{
				_listTextSnugMode.Add( _listRadioBtnSnugMode[i].Text );
			}
			CommonDefine.ListSnugMethod = _listTextSnugMode;

			if ( _listTextStorageFull.Count != 0 ) _listTextStorageFull.Clear();
			for ( int i = 0; i < _listRadioBtnStorageFull.Count; i++ )
			{
				_listTextStorageFull.Add( _listRadioBtnStorageFull[i].Text );
			}
			CommonDefine.ListStorage = _listTextStorageFull;

			if ( _listTextCrossThread.Count != 0 ) _listTextCrossThread.Clear();
			for ( int i = 0; i < _listRadioBtnCrossThread.Count; i++ )
			{
				_listTextCrossThread.Add( _listRadioBtnCrossThread[i].Text );
			}
			CommonDefine.ListCrossThreadReduction = _listTextCrossThread;

			if ( _listTextBuzzer.Count != 0 ) _listTextBuzzer.Clear();
			for ( int i = 0; i < _listRadioBtnBuzzer.Count; i++ )
			{
				_listTextBuzzer.Add( _listRadioBtnBuzzer[i].Text );
			}
			CommonDefine.ListBuzzer = _listTextBuzzer;
		}

		/// <summary>コメントの変更</summary>
		/// <param name="strCmnt">コメント</param>
		public void ChangeComment(String strCmnt)
		{
			// Comments
			_paramEditInfo.Comment = strCmnt;
			// A comment change counts as an edit, just as typing in a text box does.
			bEditing = true;
		}

		/// <summary>パラメータ編集の各テキストボックスのチェック、制限値チェック</summary>
		/// <returns>処理結果【SYNETIX_RESULT】</returns>
		public CommonDefine.SYNETIX_RESULT EditParameTextAll()
		{
			// すべてのテキストボックスの入力が正しいかどうか
			if (!TextBox_AllCheck())
			{
				// In bulk mode the per-box checks mark failing boxes through TextBox_ErrDisp
				// instead of showing messages, so a single summary message is shown here.
				MessageBox.Show(Properties.Resources.MSG_FHD02, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return CommonDefine.SYNETIX_RESULT.NG;
			}

			// オフセットチェック
			var errmsg = "";
			// The CT/DT offset check runs only after every box has passed, against the range list
			// chosen for the current tool type.
			if ( ! CommonDefine.CheckCTDT( editListParamRange , _paramEditInfo.TorqueOffsetCT , _paramEditInfo.TorqueOffsetDT , _paramEditInfo , ref errmsg ) )
			{
				// The control is disabled while the modal message is up and re-enabled afterwards.
				this.Enabled = false;
				MessageBox.Show( errmsg , Properties.Resources.CMNstrMsgCaptionErr , MessageBoxButtons.OK , MessageBoxIcon.Error );
				this.Enabled = true;

				// The error text is matched against label texts to choose which torque box to
				// highlight. Only the first matching label of the three is used, while both offset
				// boxes are always highlighted.
				if ( errmsg.Contains(Properties.Resources.UPRlblShutOffTorque) )
				{
					textBox_TorqueTargetValue.BackColor = CommonDefine.TbAttentionColor;
				}
				else if ( errmsg.Contains( Properties.Resources.UPRlblUpperTorqueLimit ) )
				{
					textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
				}
				else if ( errmsg.Contains( Properties.Resources.UPRlblLowerTorqueLimit ) )
				{
					textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
				}

				textBox_TorqueOffsetCT.BackColor = CommonDefine.TbAttentionColor;
				textBox_TorqueOffsetDT.BackColor = CommonDefine.TbAttentionColor;

				return CommonDefine.SYNETIX_RESULT.NG;
			}
			else
			{
				// On success, all five boxes that the failure path may highlight are reset.
				textBox_TorqueTargetValue.BackColor = CommonDefine.TbNormalColor;
				textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
				textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
				textBox_TorqueOffsetCT.BackColor = CommonDefine.TbNormalColor;
				textBox_TorqueOffsetDT.BackColor = CommonDefine.TbNormalColor;
			}

			return CommonDefine.SYNETIX_RESULT.OK;
		}
		/// <summary>"FROM GRAPH"ボタン状態の制御</summary>
		/// <param name="bE">ボタン有効(true)、無効(false)</param>
		public void EnableSelectFromGraph(bool bE)
		{
			// The flag is kept so that SnugMode_CheckedChanged can later decide, when From Graph
			// is chosen, whether the graph input may be enabled.
			bSelectFromGraphButton = bE;
			if (bE)
			{
				this.radioButton_SnugPointInput.Enabled = true;
				if (this.radioButton_SnugPointInput.Checked)
				{
					this.panel_SnugPointInput.Enabled = true;
					this.button_SelectFromGraph.Enabled = true;
				}
				else
				{
					this.panel_SnugPointInput.Enabled = false;
					this.button_SelectFromGraph.Enabled = false;
				}
			}
			else
			{
				this.radioButton_SnugPointInput.Enabled = false;
				this.panel_SnugPointInput.Enabled = false;
				this.button_SelectFromGraph.Enabled = false;
			}
		}

		/// <summary>シミュボタンの有効/無効</summary>
		/// <param name="bE">ボタン有効(true)、無効(false)</param>
		public void EnableSimulate(bool bE)
		{
			this.button_TorqueSimulate.Enabled = bE;
		}
		#endregion
		#region 初期パラメータの読み込み

		/// <summary>初期パラメータの読込</summary>
		/// <param name="type">工具種別</param>
		public void LoadInitParameter(int type)
		{
			// The defaults file name is the model type name with every "EYF" removed, plus
			// EXT_IDFN. It is looked up in the STR_DEFINE folder under the process's current
			// working directory.
			var idName = CommonDefine.ListModelType[type].Replace("EYF", "") + CommonDefine.EXT_IDFN;
			var clsPI = new ParameterInfo();
			var path = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + CommonDefine.STR_DEFINE + Path.DirectorySeparatorChar + idName;

			// If reading fails, a message is shown and the new ParameterInfo is used with only the
			// tool type and mode 1 filled in.
			if (ReadParameterInfoFromFile(path, ref clsPI) == CommonDefine.SYNETIX_RESULT.NG)
			{
                // デフォルト値の読込に失敗しました。
                MessageBox.Show(Properties.Resources.MSG_UPR01, Properties.Resources.CMNstrMsgCaptionPmtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// ツールとモードは初期値なしのため、取得して保持
				clsPI.ToolModelType = type;
				clsPI.ToolMode = 1;
			}
			// OFFSET INFOでの入力で必要な情報
			CommonDefine.MakeShutOffParamList(CommonDefine.ListModelGroup[type]);
			// The shut-off list is rebuilt for the model group first, because the speed is looked
			// up in it using the socket length as an index.
			clsPI.ConstantSpeedControlSpeed = CommonDefine.lstShutOffParam[clsPI.TorqueSocketLength];
			// 初期UIのパラメータを保持
			_initParam = (ParameterInfo)clsPI.Clone();
		}
		#endregion
		#region SNUG POINTの更新

		/// <summary>SNUG POINTの設定値取得</summary>
		/// <param name="iSPmode">Snug Point方式</param>
		/// <param name="dSPNmdeg">Snug Point検出レベル</param>
		/// <param name="dSPangle">Snug Point検出開始角度</param>
		public void SetSnugPointValues(int iSPmode, double dSPNmdeg, double dSPangle)
		{
			// SNUG POINT値の保持
			_paramEditInfo.SnugMode = iSPmode;
			_paramEditInfo.SnugDetectThresh = dSPNmdeg;
			_paramEditInfo.SnugDetectStartAngle = dSPangle;

			ApplySnugPoint();
		}
		#endregion
		#region OFFSET INFOの設定

		/// <summary>SNUG POINTのOFFSET INFO取得</summary>
		/// <param name="stOV">OFFSET INFOの設定値</param>
		public void SetOffsetValues(Form_Offset.OffsetValues stOV)
		{
			// OFFSET INFO値の保持
			_paramEditInfo.TorqueTarget = stOV.dTargetTorque;
			// The same offset values go into both the working copy and _paramCurrentToolInfo so
			// that the two stay in step.
			_paramEditInfo.TorqueSocketLength = stOV.iSocketLength;
			_paramEditInfo.ConstantSpeedControlSpeed = stOV.iConstantSpeed;
			_paramEditInfo.HitsNumber = stOV.iHitsNumber;
			_paramEditInfo.TorqueOffsetCT = stOV.dCT;
			_paramEditInfo.TorqueOffsetDT = stOV.dDT;

			_paramCurrentToolInfo.TorqueTarget = stOV.dTargetTorque;
			_paramCurrentToolInfo.TorqueSocketLength = stOV.iSocketLength;
			_paramCurrentToolInfo.ConstantSpeedControlSpeed = stOV.iConstantSpeed;
			_paramCurrentToolInfo.HitsNumber = stOV.iHitsNumber;
			_paramCurrentToolInfo.TorqueOffsetCT = stOV.dCT;
			_paramCurrentToolInfo.TorqueOffsetDT = stOV.dDT;

			ApplyTorquData();
		}
        #endregion

        /// <summary>
        /// Discards edits by copying the restore copy back into the working copy, clearing both
        /// edit flags and redrawing with ApplyGUI(true).
        /// </summary>
        public void UndoEditing()
        {
            // 編集がないを設定
            bEditing = false;
            bEditingBfo = false;

            // パラメータ再読込
            _paramEditInfo = (ParameterInfo)_paramBeforeEditInfo.Clone();

            // 工具種別によるリストを保持
            connectToolNumIndex = _paramEditInfo.ToolModelType;
            // GUI制御
            ApplyGUI(true);
        }

        /// <summary>
        /// Calls ForcedClose on the confirmation form when one is open; otherwise nothing happens.
        /// </summary>
        public void ToolDisconnect()
        {
            if ( fmConfParam != null )
            {
                fmConfParam.ForcedClose();

            }
        }

        /// <summary>
        /// Closing, disposing and clearing the field makes a second call a no-op.
        /// </summary>
        public void CloseFormAddPreset()
        {
            if ( fmAddPreset != null )
            {
                fmAddPreset.Close();
                fmAddPreset.Dispose();
                fmAddPreset = null;
            }
        }
    }
}
