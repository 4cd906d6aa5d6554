/*
 * Lays out the parameter panels and handles the editor's control events, above all the validation
 * of single-line text boxes. The KeyPress handlers filter typing, and Enter or Tab runs a blank
 * check and then a value check chosen by the box name. Leaving a torque box recomputes the
 * tolerance percentages. TextBox_AllCheck runs the same checks over every box in bulk mode, where
 * bTextBoxAllCheck turns message boxes into box marking and several flags carry state between the
 * torque checks. Choosing a model type reloads that type's defaults and range list, while the
 * radio handlers enable dependent inputs and reset highlight colors.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SYNETIX
{
	/// <summary>Method等の表示制御およびイベント関数</summary>
	public partial class UserControl_Parameter : UserControl
	{
		#region 表示制御
		/// <summary>Panelの有効化(visible)・無効化(invisible)</summary>
		private void DispParamItem()
		{
			panel_ModelType.Visible = true;	// 'Tool type'
			panel_Mode.Visible = true;	// 'Mode'

			// 画面の左上から有効になった分のパネルを表示していく
			var locY = iLocation_Y_Start;
			for (var i = 0; i < 7; i++)
			{
				// The panel for flag i is found by name, so ArrayPanelName[i] must follow the
				// DISP_NAME index order.
				var panelName = "panel_" + ArrayPanelName[i];
				// 制御対象のパネルを探す
				foreach (var panel in _lstPanel)
				{
					if (panelName == panel.Name)
					{
						// 制御対象のパネルの見た目を整える
						if (_lstDispParamItem[i])
						{
							// Panelの座標変更
							panel.Location = new Point(1, locY);
							// 有効なものを前の行に詰める形で表示
							panel.Visible = true;
							// 制御対象の表示位置を更新
							locY += panel.Size.Height + iInterval;
							panel.Visible = true;
						}
						else
						{
							panel.Visible = false;
						}
						// A matching panel is handled once and the search stops; a name with no
						// panel in _lstPanel is skipped without error.
						break;
					}
				}
			}
			// The final height includes one trailing interval after the last shown panel.
			this.Height = locY;

			// Torqueパネルにあるオフセット
			panel_Offset.Visible = bOffsetShow;
		}

		#region 汎用メソッド

		/// <summary>指定されたパネル内で選択されているRadioButtonのタグ番号を取得する（未選択時は99）</summary>
		/// <param name="panel">検索対象のパネル</param>
		/// <returns>選択されているRadioButtonのタグ番号</returns>
		private int getChekedRadioButtonTagNo(Panel panel)
		{
			// 99 is what comes back when no radio button in the panel is checked.
			int tagNo = 99;

			// 全てのRadioButtonを判定し選択されたものをreturn変数に格納する
			foreach (var control in panel.Controls)
			{
				// Only direct children whose exact type is RadioButton are examined, and the Tag
				// of a checked one must be a numeric string or int.Parse throws.
				if (control.GetType().Equals(typeof(RadioButton)))
				{
					var rb = (RadioButton)control;
					if (rb.Checked)
					{
						tagNo = int.Parse((string)rb.Tag);
						break;
					}
				}
			}
			return tagNo;
		}

		/// <summary>指定されたパネル内のRadioButtonを検索しタグ名が渡された値に一致するものだけTrue(選択)にする</summary>
		/// <param name="panel">検索対象のパネル</param>
		/// <param name="tagNo">選択するタグ番号</param>
		private void SetChekedRadioButton(Panel panel, int tagNo)
		{
			foreach (var control in panel.Controls)
			{
				if (control.GetType().Equals(typeof(RadioButton)))
				{
					var radio = (RadioButton)control;
					// Buttons are unchecked one by one until the matching tag is found. Buttons
					// after the match are not visited, and with no match every button ends
					// unchecked.
					radio.Checked = false;
					if (int.Parse((string)radio.Tag) == tagNo)
					{
						radio.Checked = true;
						break;
					}
				}
			}
		}
		#endregion
		#endregion
		#region コントロールイベント

		#region 種別・モードパネル

		/// <summary>コンボボックスのアイテム検索</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox_ModelType_DrawItem(object sender, DrawItemEventArgs e)
		{
			// 通常コンボボックスのアイテム検索を実行する
			CommonDefine.ComboBox_DrawItem(sender, e, false);
		}

		private void comboBox_SnugPointDetectionLevel_DrawItem(object sender, DrawItemEventArgs e)
		{
			// 通常コンボボックスのアイテム検索を実行する
			CommonDefine.ComboBox_DrawItem(sender, e, false);
		}

		/// <summary>コンボボックスの選択</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox_ModelType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// The shared click handling runs first, then the Default button is enabled for the new
			// type.
			RBCB_Clicked(sender, e);
			button_Default.Enabled = true;

			var newSelectType = comboBox_ModelType.SelectedIndex; // 今回選択された種別

			// The lookup uses the combo box's selected index, so ListWirelessSupport must follow
			// the order of the combo items.
			if (CommonDefine.ListWirelessSupport[newSelectType])
			{
				radioButton_Qualifier.Enabled = true;
				radioButton_Qualifier.ForeColor = CommonDefine.LblNormalForeColor;
			}
			else
			{
				radioButton_Qualifier.Enabled = false;
				radioButton_Qualifier.ForeColor = CommonDefine.LblInvalidForeColor;
			}

			// Passing the qualifier button resets the tool-mode highlight colors only if that
			// button is currently checked.
			CommunicationMode_CheckedChanged(radioButton_Qualifier, e);

			// 該当する型式の制限値リストを選択する
			editListParamRange = CommonDefine.GetParameterRange(newSelectType);

			// 新種別のデフォルトを読み込む（種別での初期化）
			LoadInitParameter(newSelectType);

			// For a connected tool no question is asked and the current values stay. Otherwise the
			// user may replace them with the defaults that LoadInitParameter has just stored in
			// _initParam.
			if (_iTypeDisp != UserControl_HistoryList.TYPE_ConnectedTool)
			{
				// ツール接続以外
				//「選択した工具情報のデフォルト値が読み込まれます、よろしいですか」
				var message = Properties.Resources.MSG_UPR07 +
										 Environment.NewLine +
										 Properties.Resources.MSG_UPR08;

				var dialog = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
													message,
													Properties.Resources.CMNbtnNO,
													Properties.Resources.CMNbtnYES,
													true, false, true);
				// The result is read before Dispose. Only Yes replaces the working copy, with
				// ToolMode forced to 1.
				var dialogResult = dialog.ShowDialog();
				dialog.Dispose();

				// Yesが選択された場合のみ読み込み
				if (dialogResult == DialogResult.Yes)
				{
					_paramEditInfo = (ParameterInfo)_initParam.Clone();
					_paramEditInfo.ToolMode = 1;     // None
					ApplyGUI(true);
				}
			}

			// テキストボックスのアラートマーク表示後やり直し対応
			TextBox_AllCheck();
			// 編集中の工具情報の型式、および工具種別が変更した場合にも工具種別変更色をクリアする。
			_paramEditInfo.ToolModelType = newSelectType;
			// TextBox_AllCheck has just re-marked the boxes against the new range list. The type
			// is then written into the working copy in every branch, including No, and the model
			// group changes only when it differs.
			if (_editToolType != CommonDefine.ListModelGroup[newSelectType])
			{
				_editToolType = CommonDefine.ListModelGroup[newSelectType];
			}

			// The shut-off list is rebuilt for the group, and the speed is re-derived from it by
			// socket length index, as in LoadInitParameter.
			CommonDefine.MakeShutOffParamList(_editToolType);
			_paramEditInfo.ConstantSpeedControlSpeed = CommonDefine.lstShutOffParam[_paramEditInfo.TorqueSocketLength];


			// 種別の色を通常色に変更
			comboBox_ModelType.BackColor = CommonDefine.TbNormalColor;
			// Set to true here and to false by the detection-level handler.
			bToolModelChanged = true;
		}

		/// <summary>SNUG POINT 検出レベルを選択</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox_SnugPointDetectionLevel_SelectionChangeCommitted(object sender, EventArgs e)
		{
			RBCB_Clicked(sender, e);
			button_Default.Enabled = true;

			// SNUG POINT 検出レベルを設定
			_paramEditInfo.SnugPointDetectionLevel = comboBox_SnugPointDetectionLevel.SelectedIndex;
			// SNUG POINT 検出レベルの色を通常色に変更
			comboBox_SnugPointDetectionLevel.BackColor = CommonDefine.TbNormalColor;

			bToolModelChanged = false;
		}

		private void CommunicationMode_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires both for the button losing its check and for the one gaining
			// it, and only the checked one resets colors. Null slots in the tool-mode list are
			// skipped.
			RadioButton rb = ( RadioButton )sender;

			// 選択されていないRadioButtonの色を通常色に戻す
			if ( rb.Checked )
			{
				for ( int i = 0; i < _listRadioBtnToolMode.Count; i++ )
				{
					if ( _listRadioBtnToolMode[i] != null )
					{
						_listRadioBtnToolMode[i].BackColor = CommonDefine.CtrlNormalColor;
					}
				}
			}
		}

		/// <summary>SNUG POINT方式の選択</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SnugMode_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;

			if (rb.Checked)
			{
				var snugMethod = int.Parse((string)rb.Tag);

				// Tag 0 disables all snug inputs. Tag 1 enables graph input only when
				// EnableSelectFromGraph last received true. Tag 2 enables the torque box, and any
				// other tag changes no enabling but still resets the colors.
				switch (snugMethod)
				{
					case 0: // Disable
						this.panel_SnugPointInput.Enabled = false;
						this.textBox_SnugPointTorque.Enabled = false;
						this.label_SnuPointThresholdTorque.Enabled = false;
						this.label_UnitTorque4.Enabled = false;
						break;

					case 1: // From Graph
						if (bSelectFromGraphButton)
						{
							this.panel_SnugPointInput.Enabled = true;
							this.button_SelectFromGraph.Enabled = true;
						}
						else
						{
							this.panel_SnugPointInput.Enabled = false;
							this.button_SelectFromGraph.Enabled = false;
						}
						this.textBox_SnugPointTorque.Enabled = false;
						this.label_SnuPointThresholdTorque.Enabled = false;
						this.label_UnitTorque4.Enabled = false;
						break;

					case 2: // Torque Specified
						this.textBox_SnugPointTorque.Enabled = true;
						this.label_SnuPointThresholdTorque.Enabled = true;
						this.label_UnitTorque4.Enabled = true;
						this.panel_SnugPointInput.Enabled = false;
						break;
				}

				// 選択されていないRadioButtonの色を通常色に戻す
				foreach ( RadioButton listRadio in _listRadioBtnSnugMode )
				{
					listRadio.BackColor = CommonDefine.CtrlNormalColor;
				}
			}
		}

		private void CrossThread_CheckedChanged(object sender, EventArgs e)
		{
            RadioButton rb = (RadioButton)sender;

			// 選択されていないRadioButtonの色を通常色に戻す
			if (rb.Checked)
			{
				// Enable選択時はテキストボックスと単位ラベル表示
				if (int.Parse((string)rb.Tag) == 1)
				{
					// Tag 1 enables the soft-start timing box and its unit label; any other tag
					// disables them.
					textBox_SupportSoftStartTiming.Enabled = true;
					label_UnitSuportCrossThread.Enabled = true;
				}
				// Disable選択時はテキストボックスと単位ラベル非表示
				else
				{
					textBox_SupportSoftStartTiming.Enabled = false;
					label_UnitSuportCrossThread.Enabled = false;
				}

				foreach ( RadioButton listRadio in _listRadioBtnCrossThread )
				{
					listRadio.BackColor = CommonDefine.CtrlNormalColor;
				}
			}
		}

		private void Buzzer_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;

			// 選択されていないRadioButtonの色を通常色に戻す
			if (rb.Checked)
			{
				foreach ( RadioButton listRadio in _listRadioBtnBuzzer )
				{
					listRadio.BackColor = CommonDefine.CtrlNormalColor;
				}
			}
		}

		private void StorageFull_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;

			// 選択されていないRadioButtonの色を通常色に戻す
			if (rb.Checked)
			{
				foreach ( RadioButton listRadio in _listRadioBtnStorageFull )
				{
					listRadio.BackColor = CommonDefine.CtrlNormalColor;
				}
			}
		}
		#endregion

		#region 1行編集

		/// <summary>各1行編集テキストボックスのキー入力</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			TextBox tb = (TextBox)sender;

			switch (e.KeyCode)
			{
				// Tab and Enter share validation, and Enter moves focus as Tab does when the box
				// passes.
				case Keys.Tab:
				case Keys.Enter:
                    // Offset boxes other than this one get the Leave handling first, which clears
                    // their highlight if they hold text.
                    RetBackColorCTDT( tb );
                    // After Escape has cleared an alert, the next Tab or Enter only drops focus
                    // and re-arms the flag, without validating.
                    if ( !bCheckflag )
					{
						bCheckflag = true;
						this.ActiveControl = null;
						return;
					}

                    bool ret;
                    // The value check runs only when the box is not blank.
                    ret = TextBox_BlankCheck( tb );

					if ( ret )
					{
						ret = TextBox_Check( tb );
					}
					// With Alt or Ctrl held, the key is not consumed; with Shift held, focus moves
					// backwards.
					if ( ret && !e.Alt && !e.Control)
					{
						// TabStop = True && Enable = True && Visivle = True の範囲
						ProcessTabKey( !e.Shift );

						e.Handled = true;
						e.SuppressKeyPress = true;
					}
					break;

				case Keys.Escape:
					// Escape clears an alert highlight and disarms the next validation.
					if (tb.BackColor == CommonDefine.TbAttentionColor)	// アラートマーク
					{
						tb.BackColor = CommonDefine.TbNormalColor;
						bCheckflag = false;
					}
					break;

				case Keys.Delete:
					// Delete produces no KeyPress, so the edit flag is set here instead of in the
					// KeyPress filters.
					bEditing = true;
					break;
				default:
					break;
			}
		}

		#region テキストボックスのチェックメソッド

		/// <summary>
		/// テキストボックスの空白チェック
		/// </summary>
		/// <param name="tb">対象テキストボックス</param>
		/// <returns>true：正常、false：空白</returns>
		private bool TextBox_BlankCheck( TextBox tb )
		{
			var okRet = true;

			// Empty or whitespace-only text counts as blank. Outside a bulk run the user gets a
			// message; during TextBox_AllCheck the box is marked through TextBox_ErrDisp.
			if ( string.IsNullOrWhiteSpace( tb.Text ) )
			{
				if ( ! bTextBoxAllCheck )
				{
					CommonDefine.ShowMessage( Properties.Resources.MSG_CCD03, tb );
				}
				else
				{
					CommonDefine.TextBox_ErrDisp( tb , ref bForcusON );
				}
				okRet = false;
			}

			return okRet;
		}

		/// <summary>テキストボックスの入力値をチェック</summary>
		/// <param name="tb">チェック対象</param>
		/// <returns>結果</returns>
		private bool TextBox_Check(TextBox tb)
		{
			var okRet = true;

			// Boxes already found blank in the current bulk run fail without a value check, so
			// each is reported only once.
			if ( _lstBlankTextBox.Contains( tb ) )
			{
				return false;
			}

			// 入力テキストボックスの判別
			var name = tb.Name.Replace( "textBox_" , "" );

			// どのグループにあるか
			if ( name.StartsWith( "Torque" ) )
			{
                // Routing uses the name after the textBox_ prefix. A Torque name containing
                // STR_OFFSET goes to the offset check, and a name matching no prefix passes.
                if ( name.Contains( CommonDefine.STR_OFFSET ) )
                {
                    okRet = TextBoxOffsetCTDT_Check( tb );
                }
                else
                {
                    okRet = TextBoxTorque_Check( tb );
                }
            }
			else if ( name.StartsWith( "Angle" ) )
			{
				okRet = TextBoxAngle_Check( tb );
			}
			else if ( name.StartsWith( "RPM" ) )
			{
				okRet = TextBoxRPM_Check( tb );
			}
			else if ( name.StartsWith( "Support" ) )
			{
				okRet = TextBoxSupport_Check( tb );
			}
			else if ( name.StartsWith( "SnugPoint" ) )
			{
				okRet = TextBoxSnug_Check( tb );
			}
			return okRet;
		}

		/// <summary>
		/// テキストボックスのデータチェック
		/// </summary>
		/// <param name="sender">入力テキストボックス</param>
		/// <param name="e"></param>
		private void TextBox_Leave( object sender , EventArgs e )
		{
			TextBox tb = ( TextBox )sender;

			// すべてチェックでのアラートマークが表示されている状態でいったん決定が押された時に判定が
			// いい加減になるため、あえてここに記述。
			if ( ( ! bTextBoxAllCheck ) && ( tb.Text != "" ) )
			{
				// Outside a bulk run, leaving a non-empty box clears its highlight; during
				// TextBox_AllCheck the highlights are kept.
				tb.BackColor = CommonDefine.TbNormalColor;
			}

            //トルク目標値リミッタ計算
			if ( tb.Name.Equals( "textBox_TorqueTargetValue" ) 
                || tb.Name.Equals( "textBox_TorqueMax" )
                || tb.Name.Equals( "textBox_TorqueMin" ) )
			{
				double dText;
				// The tolerance is the limit's percentage distance from the target, to one decimal
				// place. For example, target 50, max 55 and min 45 give 10.0 and -10.0, and a box
				// that does not parse empties the matching tolerance.
				bool bTarget = double.TryParse( textBox_TorqueTargetValue.Text , out dText );
				double dMax;
				bool bMax = double.TryParse( textBox_TorqueMax.Text , out dMax );
				double dMin;
				bool bMin = double.TryParse( textBox_TorqueMin.Text , out dMin );

				if ( bTarget && bMax)
				{
					textBox_TorqueMaxTolerance.Text = ( ( dMax - dText ) * 100d / dText ).ToString( "F1" );
				}
				else
				{
					textBox_TorqueMaxTolerance.Text = "";
				}

				if (bTarget && bMin)
				{
					textBox_TorqueMinTolerance.Text = ((dMin - dText) * 100d / dText).ToString("F1");
				}
				else
				{
					textBox_TorqueMinTolerance.Text = "";
				}
			}
		}


        /// <summary>
        /// オフセット以外のテキストボックスでEnterキーを押した場合に
        /// オフセット入力のテキストボックスの色を戻す
        /// </summary>
        /// <param name="tb">対象テキストボックス</param>
        private void RetBackColorCTDT( TextBox tb )
        {
            var sTBName = tb.Name;

            // TextBox_Leave is called directly on each offset box other than the sender.
            if ( ! sTBName.Equals( "textBox_TorqueOffsetCT" ) )
            {
                TextBox_Leave( textBox_TorqueOffsetCT, new EventArgs() );
            }
            if ( ! sTBName.Equals( "textBox_TorqueOffsetDT" ) )
            {
                TextBox_Leave( textBox_TorqueOffsetDT, new EventArgs() );
            }
        }
        #endregion
        #region テキストボックス一括チェック

        /// <summary>テキストボックス一括チェック処理</summary>
        /// <returns>チェック結果</returns>
        private bool TextBox_AllCheck()
		{
			var okRet = true;
			// Bulk mode and the torque flags are set at the start so no state from an earlier run
			// carries over.
			bTextBoxAllCheck = true;
			bForcusON = false;
			bAngleBefore = true;
			bAngleAfter = true;
			bShutOffTorque = true;
			bShutOffTorqueRangOK = true;

			// 未入力ボックスだけ先に判定する
			// 1行編集したテキストボックスの背景色を戻し値チェックする仕組みを入れたため、
			// ここでブランクと判定されるテキストを探し一括で一緒にチェックするようにしておく
			for ( int i = 0; i < _lstTextBox.Count; i++ )
			{
				// The first pass records blank boxes in _lstBlankTextBox, which TextBox_Check and
				// the torque check read during the second pass.
				if ( ! TextBox_BlankCheck( _lstTextBox[i] ) )
				{
					_lstBlankTextBox.Add( _lstTextBox[i] );
					okRet = false;
				}
			}

			for ( int i = 0; i < _lstTextBox.Count; i++ )
			{
				if ( ! TextBox_Check( _lstTextBox[i] ) )
				{
					okRet = false;
				}
			}
			// Bulk mode is switched off and the blank list emptied before returning, so later
			// single-box checks show messages again.
			bTextBoxAllCheck = false;
			_lstBlankTextBox.Clear();
			return okRet;
		}

		#endregion

		#region キー入力
		/// <summary>小数点第1位入力制御</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EditDouble_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Any key press, even a rejected one, marks the set as edited.
			bEditing = true;

			// すべてチェックにより入力値を修正した際に以下のキー制御で入力値が消される問題発生対応。
			TextBox tb = (TextBox)sender;
			// A minus sign is allowed only in the DT offset box and only with the caret at the
			// start. In any other box it falls through to the last branch and is rejected.
			if ((e.KeyChar == '-') && tb.Name.Equals("textBox_TorqueOffsetDT"))
			{
				if (tb.SelectionStart > 0)
				{
					e.Handled = true;
				}
			}
			else if (e.KeyChar == '.')
			{
				// A decimal point is rejected when the box already has one or is empty, so a value
				// cannot start with it.
				if ((tb.Text.IndexOf(".") >= 0) || (tb.Text.Length == 0))
				{
					e.Handled = true;
				}
			}
			else if (( e.KeyChar < 0x30 )
				|| ( 0x39 < e.KeyChar ))
			{
				// Every other non-digit character is rejected except backspace.
				if( e.KeyChar != 0x08)
				e.Handled = true;
			}
		}

		/// <summary>整数入力制御</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EditInteger_KeyPress(object sender, KeyPressEventArgs e)
		{
			bEditing = true;
			// Only digits and backspace pass.
			if (( e.KeyChar < 0x30 )
				|| ( 0x39 < e.KeyChar ))
			{
				if( e.KeyChar != 0x08)
				e.Handled = true;
			}
		}
		#endregion

		#region 各テキストボックスのチェック処理

		/// <summary>RPM条件設定チェック</summary>
		/// <param name="txtBox"></param>
		/// <returns></returns>
		private bool TextBoxRPM_Check(TextBox txtBox)
		{
			// 入力チェック
			string val = txtBox.Text;
			DecimalCheckInt( ref val );
			// 00桁を"0"にする
			if (val.Length > 2)
			{
				// The last two digits are forced to zero, and values of two digits or fewer become
				// 0; for example, 1234 becomes 1200 and 99 becomes 0.
				val = val.Substring(0, val.Length - 2) + "00";
			}
			else
			{
				val = "0";
			}
			txtBox.Text = val;

			decimal dec1 = 0;
			decimal dec2 = 0;

			// 数値範囲のエラーチェック
			if ( CommonDefine.CheckInputRange( editListParamRange , txtBox , ref dec1 , ref dec2 ) == CommonDefine.SYNETIX_RESULT.NG )
			{
				// エラー時処理
				if ( ! bTextBoxAllCheck )
				{
					// The allowed range returned by CheckInputRange replaces REPLACE_RANGE in the
					// message.
					string warnMsg = dec1.ToString() + " – " + dec2.ToString();
					warnMsg = Properties.Resources.MSG_FHD03.Replace( CommonDefine.REPLACE_RANGE , warnMsg );
					CommonDefine.ShowMessage( warnMsg , txtBox );
				}
				else
				{
					CommonDefine.TextBox_ErrDisp( txtBox , ref bForcusON );
				}
				return false;
			}
			return true;
		}

		/// <summary>Torque条件チェック</summary>
		/// <param name="txtBox"></param>
		/// <returns></returns>
		private bool TextBoxTorque_Check(TextBox txtBox)
		{
			// テキストチェック
			string val = txtBox.Text;
			CommonDefine.DecimalCheck( ref val , false );
			// Substring(8) strips the eight-character textBox_ prefix, leaving a name such as
			// TorqueMax.
			var checkMsg = txtBox.Name.Substring(8);	// 判別用文字取得
            txtBox.Text = val;

			decimal dec1 = 0;
			decimal dec2 = 0;

			// 数値範囲のエラーチェック
			if ( CommonDefine.CheckInputRange( editListParamRange , txtBox , ref dec1 , ref dec2 ) == CommonDefine.SYNETIX_RESULT.NG )
			{
				// 入力範囲エラー時処理
				if ( ! bTextBoxAllCheck )
				{
					string warnMsg = dec1.ToString( "F1" ) + " – " + dec2.ToString( "F1" );
					warnMsg = Properties.Resources.MSG_FHD03.Replace( CommonDefine.REPLACE_RANGE , warnMsg );
					CommonDefine.ShowMessage( warnMsg , txtBox );
				}
				else
				{
					CommonDefine.TextBox_ErrDisp( txtBox , ref bForcusON );

					// During a bulk run, an out-of-range target or limit sets a flag that later
					// checks read. The flag makes them skip the target-within-limits comparison or
					// the limit pair check.
					if ( checkMsg.Equals( "TorqueTargetValue" ) )
					{
						bShutOffTorqueRangOK = false;
					}

					if (checkMsg.Equals( "TorqueMax" )
						|| checkMsg.Equals( "TorqueMin" ) )
					{
						bShutOffTorque = false;
					}

				}
				return false;
			}

			// 目標トルク
			if ( checkMsg.Equals( "TorqueTargetValue" ) )
			{
				// A valid target is converted by ChangeNmTorqueVal and stored, and the target box
				// gets no cross checks here.
				_paramEditInfo.TorqueTarget = CommonDefine.ChangeNmTorqueVal( double.Parse( txtBox.Text ) );
				return true;
			}

			if (!bTextBoxAllCheck)
			{
				// Outside a bulk run the pair check is always re-armed.
				bShutOffTorque = true;
			}
			// トルク上限値・下限値
			var TorqueMaxMin = CommonDefine.SYNETIX_RESULT.OK;
			checkMsg = txtBox.Name.Substring( 8 );
			if ( checkMsg.Equals( "TorqueMax" ) || checkMsg.Equals( "TorqueMin" ) )
			{
				if ( bShutOffTorque )
				{
					//「トルクリミッタ上限値ﾌﾟﾗｽ方向」「トルクリミッタ上限値マイナス方向」テキストボックスどちらかに
					//未入力がある場合、トルクリミッタ上下限値制限値チェックを行わず制限値NGを表示させる。
					bool bTextCheck = false;
					// Both limits are blank-checked, and if either is blank the pair check is
					// skipped and the method fails.
					if (!TextBox_BlankCheck( textBox_TorqueMax ))
					{
						bTextCheck = true;
					}
					if (!TextBox_BlankCheck( textBox_TorqueMin ))
					{
						bTextCheck = true;
					}
					if (!bTextCheck)
					{
						TorqueMaxMin = TextBoxMaxMinCheck( textBox_TorqueMax , textBox_TorqueMin );
					}
					else
					{
						return false;
					}
					// エラーだったらチェック値選択時に表示
					if ( TorqueMaxMin == CommonDefine.SYNETIX_RESULT.NG )
					{
						// A failed pair check highlights both limit boxes, and a pass clears both.
						textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
						textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
					}
					else if (!bTextCheck)
					{
						textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
						textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
					}
				}
			}

			if ( TorqueMaxMin == CommonDefine.SYNETIX_RESULT.NG )
			{
				// チェック　エラー時の処理
				if ( ! bTextBoxAllCheck )
				{
					CommonDefine.ShowMessage( Properties.Resources.MSG_UPR03 , txtBox );
				}
				else
				{
					CommonDefine.TextBox_ErrDisp( txtBox , ref bForcusON );
				}
				return false;
			}

			if (checkMsg.Equals("TorqueMax"))
			{
				// Each limit is stored only after its range check and pair check pass.
				_paramEditInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
			}
			else if(checkMsg.Equals("TorqueMin"))
			{
				_paramEditInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
			}

            // The target comparison is skipped when the target box was blank or out of range in
            // this bulk run, because its text is not a usable number.
            if ( _lstBlankTextBox.Contains( textBox_TorqueTargetValue ) || ! bShutOffTorqueRangOK )
            {
                return true;
            }

			// 最大値側または、最小値側が入力されていて、
			if ( checkMsg.Equals( "TorqueMin" ) || ( checkMsg.Equals( "TorqueMax" ) && ! bTextBoxAllCheck ) )
			{
				// 一括チェック以外の処理
				if (!bTextBoxAllCheck)
				{
					// In a bulk run only the TorqueMin box reaches this block, so the pair is
					// compared once. Outside a bulk run the other limit's text is normalized by
					// DecimalCheck before it is parsed below.
					if (checkMsg.Equals("TorqueMax"))
					{
						val = textBox_TorqueMin.Text;
						CommonDefine.DecimalCheck(ref val, false);
						textBox_TorqueMin.Text = val;
					}
					if (checkMsg.Equals("TorqueMin"))
					{
						val = textBox_TorqueMax.Text;
						CommonDefine.DecimalCheck(ref val, false);
						textBox_TorqueMax.Text = val;
					}
				}

				// Torque Targetがブランク判定の場合は以下のチェックを行わない。
				if ( ! TextBox_BlankCheck(textBox_TorqueTargetValue))
				{
					return false;
				}

				// The target must lie within the limits. For example, min 40, max 60 and target 65
				// fail with the range 40.0 – 60.0 shown.
				if ( double.Parse( textBox_TorqueTargetValue.Text ) > double.Parse( textBox_TorqueMax.Text )
					|| double.Parse( textBox_TorqueTargetValue.Text ) < double.Parse( textBox_TorqueMin.Text ) )
				{
					// エラー時処理
					if ( ! bTextBoxAllCheck )
					{
						double dMax = double.Parse( textBox_TorqueMax.Text );
						double dMin = double.Parse( textBox_TorqueMin.Text );

						string warnMsg = dMin.ToString( "F1" ) + " – " + dMax.ToString( "F1" );
						warnMsg = Properties.Resources.MSG_FHD03.Replace( CommonDefine.REPLACE_RANGE , warnMsg );

						CommonDefine.ShowMessage( warnMsg , textBox_TorqueTargetValue );
					}
					else
					{
						CommonDefine.TextBox_ErrDisp( textBox_TorqueTargetValue , ref bForcusON );
					}
					return false;
				}
			}

			// トルクリミッタ上下限値が正常であったら背景色を通常色に戻す（ここまできたらエラーはない）
			textBox_TorqueTargetValue.BackColor = CommonDefine.TbNormalColor;

			return true;
		}

        #endregion
		#endregion
		#endregion
    }
}
