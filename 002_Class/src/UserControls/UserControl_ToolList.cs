/*
 * Shows up to ten tools as tags in a one-column table, colors each tag by type, connection and
 * selection, and opens a hover menu once the cursor rests on a row. The constructor and
 * RenewalTablePanel copy at most ten ToolInformation entries into lstToolInfor and fill the
 * remaining rows with disabled placeholder tags, so uctrTT always holds ten controls whose index
 * equals their table row and list index. A 50 ms timer maps the cursor to a row, tracks the
 * hovered row in iNObfo and, after a delay count, shows the full menu for a connected tool or the
 * Hide/Delete menu for a disconnected DC500-type tool. Menu items raise ButtonClickEvent with a
 * command code and the hovered row. A tag's own select event becomes ChangeSelection followed by
 * SelectToolEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// ツール管理一览、显示设置(右クリック menu)//
    /// </summary>
    public partial class UserControl_ToolList : UserControl
    {
        /// <summary>
        /// Tool type of the DC500 //
        /// </summary>
        private const int MODEL_TYPE_DC500 = 2;
        /// <summary>
        /// Tool type of the debug data in flash memory //
        /// </summary>
        private const int MODEL_TYPE_DEBUG_IN_FLASH_MEMORY = -4;
        /// <summary>
        /// ツールアイコンの種類（ToolInformation.Icon）
        /// </summary>
        public enum IconId
        {
            ICON_TOOL = 0
        }

        /// <summary>
        /// Entries of lstTInfo past the first MAXtoollist are dropped. blnRole sets the visibility
        /// of menu items 2 to 5 (firmware update, log, statistics, wireless status), while item 6,
        /// debug log, is always hidden.
        /// </summary>
        public UserControl_ToolList(List<ToolInformation> lstTInfo,bool blnRole)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it indexes menu items that the designer
            // code creates.
            SetAllTextInForm();
            // Example: if 13 tools are passed, cnt is capped at 10 and the last three are ignored.
            int cnt = lstTInfo.Count();
            if(cnt > MAXtoollist)
            {
                cnt = MAXtoollist;
            }
            for(int i = 0; i < cnt; i++)
            {
                lstToolInfor.Add(lstTInfo[i]);
            }
            // Display number = number of internal information //
            iToolNumber = lstToolInfor.Count;
            for(int n = 0;n< MAXtoollist; n++)
            {
                if(n < iToolNumber)
                {
                    uctrTT[n] = new UserControl_ToolTag(lstToolInfor[n]);
                }
                else
                {
                    // Rows without a tool get a placeholder with Enable false and DC500 type. Rows
                    // at or beyond iToolNumber are skipped by PutBackColor and by every menu check
                    // in the timer.
                    ToolInformation tmp = new ToolInformation();
                    tmp.Enable = false;
                    tmp.Type = MODEL_TYPE_DC500;
                    uctrTT[n] = new UserControl_ToolTag(tmp);
                }
                // Tag n goes into row n, which the timer relies on when it turns a cursor Y into
                // uctrTT[iNOselected].
                tableLayoutPanel_ToolList.Controls.Add(uctrTT[n], 0, n);
                uctrTT[n].SelectToolTagEvent += new UserControl_ToolTag.SelectToolTagEventHandler(CallBackSelectToolTagEvent);
            }

            {
                // The menu is shown at this X relative to the tag, two pixels left of the table's
                // right edge: with the 260-pixel table it opens at x 258.
                iOfsetShowMenuX = tableLayoutPanel_ToolList.Size.Width + OFSETshowmenuX;
                // The timer adds OFSET_HLheight back before dividing. If rows report 40 pixels,
                // iHeightPanel is 39 and a cursor at Y 85 maps to row 85 / 40 = 2.
                iHeightPanel = tableLayoutPanel_ToolList.GetRowHeights()[0] - OFSET_HLheight;
            }
            // Show/hide setting item //
            contextMenuStrip_ToolList.Items[2].Visible = blnRole;
            contextMenuStrip_ToolList.Items[3].Visible = blnRole;
            contextMenuStrip_ToolList.Items[4].Visible = blnRole;
            contextMenuStrip_ToolList.Items[5].Visible = blnRole;
            // Always turn it off //
            contextMenuStrip_ToolList.Items[6].Visible = false;
        }

        /// <summary>
        /// 右クリック menu ON/OFF setting//
        /// </summary>
        /// <param name="bCnt">TRUE ON FALSE OFF///
		public void MenuStripONOFF(bool bCnt)
        {
            // Turning the timer off stops hover tracking and menu display. The selected tag
            // switches between the inactive and active enable background to match.
            timer_MenuStrip.Enabled = bCnt;
            if (bCnt == false && iSelectedNumber >= 0)
            {
                uctrTT[iSelectedNumber].BackColor = CommonDefine.UCtlEnableInactiveBackColor;
            }
            else if(bCnt == true && iSelectedNumber >= 0)
            {
                uctrTT[iSelectedNumber].BackColor = CommonDefine.UCtlEnableBackColor;
            }
        }
        /// <summary>
		/// 测定検查表示panel一枚图式を再構築する/
		/// </summary>
		public void RenewalTablePanel(List<ToolInformation> lstTinfo)
        {
            // The selected tool's serial number is kept so the selection can be found again after
            // the list is replaced.
            string strSno = "";
            tableLayoutPanel_ToolList.Visible = false;

            if(iSelectedNumber != -1)
            {
                strSno = lstToolInfor[iSelectedNumber].SerialNumber;
            }
            // Selection is cleared before recoloring, so PutBackColor paints the previously
            // selected tag with its unselected colors.
            iSelectedNumber = -1;
            int cnt = lstToolInfor.Count;
            if(cnt != 0)
            {
                for (int i = 0; i < cnt; i++)
                {
                    PutBackColor(i);
                }
            }
            lstToolInfor.Clear();
            cnt = lstTinfo.Count();
            if(cnt > MAXtoollist)
            {
                cnt = MAXtoollist;
            }
            for (int i = 0; i < cnt; i++)
            {
                lstToolInfor.Add(lstTinfo[i]);
            }

            // Selection follows the tool by serial number to its new row. For example, a tool
            // selected in row 3 that arrives in row 1 stays selected at row 1. If no new entry has
            // that serial, FindIndex yields -1 and nothing is selected.
            iSelectedNumber = lstToolInfor.FindIndex(delegate (ToolInformation n) { return n.SerialNumber == strSno; });

            if (lstToolInfor != null)
            {
                iToolNumber = lstToolInfor.Count;
                // Update display content //
                for (int i = 0; i < MAXtoollist; i++)
                {
                    // All ten tags are refreshed: live rows show their new info, the rest get
                    // fresh placeholders, and every row is recolored with the restored selection.
                    if (i < iToolNumber)
                    {
                        uctrTT[i].ViewTag(lstToolInfor[i]);
                    }
                    else
                    {
                        ToolInformation tmp = new ToolInformation();
                        tmp.Enable = false;
                        tmp.Type = MODEL_TYPE_DC500;
                        uctrTT[i].ViewTag(tmp);
                    }
                    PutBackColor(i);
                }
            }
            tableLayoutPanel_ToolList.Visible = true;
        }

        /// <summary>
        /// Change selected toolTAG number//
        /// </summary>
        /// <param name="iSN">Tag number uctrTT[n]///
		public void ChangeSelection(int iSN)
        {
            // The previous index is kept for UndoSelection. The old tag is recolored first so it
            // loses the selected colors, then the new one gains them. Passing -1 clears the
            // selection, since PutBackColor ignores indexes outside the tool range.
            iSelectedNumberBfo = iSelectedNumber;
            iSelectedNumber = iSN;
            if (iSelectedNumberBfo >= 0)
            {
                PutBackColor(iSelectedNumberBfo);
            }
            PutBackColor(iSelectedNumber);
        }

        /// <summary>
		/// Invalidate the tool selection status and undo only one processing history//
		/// </summary>
		public void UndoSelection()
        {
            // Undo reaches back only one step: iSelectedNumberBfo is left as it was, so a second
            // call selects the same tag again and changes nothing.
            int iwk = iSelectedNumber;
            iSelectedNumber = iSelectedNumberBfo;
            if (iwk >= 0)
            {
                PutBackColor(iwk);
            }
            PutBackColor(iSelectedNumber);
        }

        /// <summary>
        /// マるのsurfaceを上げて、toolList関連を最上層に表示する//
        /// </summary>
        /// <param name="bFMtop">main帳票最at位置フラグ///
        public void SetMainFormTOP(bool bFMtop)
        {
            // Only the flag is stored here; it takes effect the next time PutBackColor paints the
            // selected tag.
            bMainAtTheFront = bFMtop;
        }

        /// <summary>
		/// 帳票sparaメソッド、表示更新に関する処理/
		/// </summary>
		private void timer_MenuStrip_Tick(object sender, EventArgs e)
        {

            Point ptToolTable = tableLayoutPanel_ToolList.PointToClient(Cursor.Position);
            // The row index is computed before the bounds check, but it is used only when the
            // cursor lies inside the table.
            int iNOselected = ptToolTable.Y / (iHeightPanel + OFSET_HLheight);

            #region // Pursuing movement of right-click menu //
            Point ptToolTag = contextMenuStrip_ToolList.PointToClient(Cursor.Position);
            Point ptdc500 = contextMenuStrip_ToolListDC.PointToClient(Cursor.Position);
            #endregion
            // When the cursor stays on the same row as last tick (iNObfo), iMenuShowDelay counts
            // up. After TIMEshowdelay (10) ticks of 50 ms, about half a second, the menu appears.
            // Show is then called again on every later tick while the cursor stays on that row.
            if (tableLayoutPanel_ToolList.ClientRectangle.Contains(ptToolTable))
            {
                if (iNOselected == iNObfo && iNOselected < iToolNumber && lstToolInfor[iNOselected].Connected == true)
                {
                    if (iMenuShowDelay >= TIMEshowdelay)
                    {
                        Point pttag = new Point(iOfsetShowMenuX, 0);
                        contextMenuStrip_ToolList.Show(uctrTT[iNOselected], pttag);
                        bCursorInMenu = true;
                    }
                    else
                    {
                        iMenuShowDelay++;
                    }
                }
                else if (iNOselected == iNObfo && iNOselected < iToolNumber && lstToolInfor[iNOselected].Connected == false
                    && lstToolInfor[iNOselected].Type == MODEL_TYPE_DC500)
                {// DC500 delete menu drawing //
                    // A disconnected tool of DC500 type gets the Hide/Delete menu instead. A
                    // disconnected tool of any other type gets no menu.
                    if (iMenuShowDelay >= TIMEshowdelay)
                    {
                        Point pttag = new Point(iOfsetShowMenuX, 0);
                        contextMenuStrip_ToolListDC.Show(uctrTT[iNOselected], pttag);
                        bCursorInMenu = true;
                    }
                    else
                    {
                        iMenuShowDelay++;
                    }
                }
                else if(iNOselected < MAXtoollist)
                {
                    // This branch runs when the row changed or the row holds no tool. The
                    // MAXtoollist bound covers the table's bottom pixels, where Y / 40 reaches 10
                    // on the 410-pixel table, so uctrTT is never indexed past its ten tags. Menus
                    // close, the delay resets and the new row is painted with focus colors.
                    if( !contextMenuStrip_ToolList.ClientRectangle.Contains(ptToolTag)
                        || !contextMenuStrip_ToolList.ClientRectangle.Contains(ptdc500)
                        || bCursorInMenu == false)
                    {
                        contextMenuStrip_ToolList.Close();
                        contextMenuStrip_ToolListDC.Close();
                        bCursorInMenu = false;
                        iMenuShowDelay = 0;
                        // iNObfo of -1 means the cursor has just entered the table, so there is no
                        // previous row to restore.
                        if (iNObfo == -1)
                        {
                            if(iNOselected < iToolNumber)
                            {
                                uctrTT[iNOselected].ForeColor = CommonDefine.UCtlFocusForeColor;
                                uctrTT[iNOselected].BackColor = CommonDefine.UCtlFocusBackColor;
                            }
                        }
                        else
                        {
                            PutBackColor(iNObfo);
                            if (iNOselected >= iToolNumber)
                            {
                                contextMenuStrip_ToolList.Close();
                                contextMenuStrip_ToolListDC.Close();
                                bCursorInMenu = false;
                            }
                            else
                            {
                                uctrTT[iNOselected].ForeColor = CommonDefine.UCtlFocusForeColor;
                                uctrTT[iNOselected].BackColor = CommonDefine.UCtlFocusBackColor;
                            }
                        }
                        // Recording the row lets the next tick see the same row and start counting
                        // toward the menu.
                        iNObfo = iNOselected;
                    }
                }
            }
            else if (contextMenuStrip_ToolList.ClientRectangle.Contains(ptToolTag) == false
                && contextMenuStrip_ToolList.ClientRectangle.Contains(ptdc500) == false )
            {
                // The cursor is outside the table and neither checked point lies in the menu area.
                // The hovered row gets its normal colors back, and iNObfo returns to -1 so
                // re-entry is treated as fresh.
                if ( iNObfo >= 0)
                {
                    contextMenuStrip_ToolList.Close();
                    contextMenuStrip_ToolListDC.Close();
                    bCursorInMenu = false;
                    iMenuShowDelay = 0;
                    PutBackColor(iNObfo);
                    iNObfo = -1;
                }
            }
        }

        /// <summary>
		/// toolTAG 一枚losサーフェスをつける/
		/// </summary>
		/// <param name="iNO">toolTAG number inList///
		private void PutBackColor(int iNO)
        {
            // Indexes outside the registered tools, including -1 and placeholder rows, are
            // ignored. Precedence: debug-in-flash type gets the disable colors even when selected,
            // then the selected tag, then disconnected tools. A connected, unselected tool also
            // gets the disable colors.
            if (0 <= iNO && iNO < iToolNumber)
            {
                if(lstToolInfor[iNO].Type == MODEL_TYPE_DEBUG_IN_FLASH_MEMORY)
                {
                    uctrTT[iNO].ForeColor = CommonDefine.UCtlDisableForeColor;
                    uctrTT[iNO].BackColor = CommonDefine.UCtlDisableBackColor;
                }
                else if(iSelectedNumber != -1
                    && iNO == iSelectedNumber)
                {
                    uctrTT[iNO].ForeColor = CommonDefine.UCtlEnableForeColor;
                    if (bMainAtTheFront == true)
                    {
                        uctrTT[iNO].BackColor = CommonDefine.UCtlEnableBackColor;
                    }
                    else
                    {
                        uctrTT[iNO].BackColor = CommonDefine.UCtlEnableInactiveBackColor;
                    }
                }
                else if(lstToolInfor[iNO].Connected == false)
                {
                    uctrTT[iNO].ForeColor = CommonDefine.UCtlDisconnectForeColor;
                    uctrTT[iNO].BackColor = CommonDefine.UCtlDisconnectBackColor;
                }
                else
                {
                    uctrTT[iNO].ForeColor = CommonDefine.UCtlDisableForeColor;
                    uctrTT[iNO].BackColor = CommonDefine.UCtlDisableBackColor;
                }
            }
        }

        /// <summary>
        /// Each menu item fires on left mouse press only and raises ButtonClickEvent with its own
        /// fixed code and iNObfo, the row the menu was opened on, not the selected row. The codes
        /// are: 10 setting, 11 device option, 12 delete, 13 hide, 17 firmware update, 18 log, 19
        /// statistics, 20 wireless status, 21 debug log.
        /// </summary>
        private void settingToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                10, iNObfo,
                    null, 10, null));
            }
        }

        private void deviceOptionToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                11, iNObfo,
                    null, 10, null));
            }
        }

        private void firmwareUpdateToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                17, iNObfo,
                    null, 10, null));
            }
        }

        private void LogToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                18, iNObfo,
                    null, 10, null));
            }
        }

        private void statisticsToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                19, iNObfo,
                    null, 10, null));
            }
        }

        private void wirelessStatusToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                20, iNObfo,
                    null, 10, null));
            }
        }

        private void debugLogToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                21, iNObfo,
                    null, 10, null));
            }
        }

        /// <summary>
        /// Texts are assigned by position, so they depend on the designer's item order. In the main
        /// menu, items 0 to 6 are setting, device option, firmware update, log, statistics,
        /// wireless status and debug log. In the second menu, Hide is 0 and Delete is 1.
        /// </summary>
        private void SetAllTextInForm()
        {
            contextMenuStrip_ToolList.Items[0].Text = SYNETIX.Properties.Resources.FMNcmsSetting;
            contextMenuStrip_ToolList.Items[1].Text = SYNETIX.Properties.Resources.FMNcmsDeviceOption;

            contextMenuStrip_ToolListDC.Items[0].Text = SYNETIX.Properties.Resources.FMNcmsHide;
            contextMenuStrip_ToolListDC.Items[1].Text = SYNETIX.Properties.Resources.FMNcmsDelete;

            contextMenuStrip_ToolList.Items[2].Text = SYNETIX.Properties.Resources.FMNcmsFWUpdate;
            contextMenuStrip_ToolList.Items[3].Text = SYNETIX.Properties.Resources.FMNcmsLog;
            contextMenuStrip_ToolList.Items[4].Text = SYNETIX.Properties.Resources.FMNcmsStatistics;
            contextMenuStrip_ToolList.Items[5].Text = SYNETIX.Properties.Resources.FMNcmsWireless;
            contextMenuStrip_ToolList.Items[6].Text = SYNETIX.Properties.Resources.FMNcmsDebugLog;

            contextMenuStrip_ToolList.Font = CommonDefine.APPLY_FONT;
            contextMenuStrip_ToolListDC.Font = CommonDefine.APPLY_FONT;
        }
        /// <summary>
        /// Reapplies the menu texts and asks tags to redraw their text, but only up to the smaller
        /// of ten and the list count. For example, with 4 tools, tags 0 to 3 are redrawn.
        /// </summary>
        public void ToolTagView4Language(List<ToolInformation> lstTinfo)
        {
            SetAllTextInForm();
            int iwk = MAXtoollist;
            if (iwk > lstTinfo.Count())
            {
                iwk = lstTinfo.Count();
            }
            for (int i = 0; i < iwk; i++)
            {
                uctrTT[i].TextView4Language();
            }
        }


        #region // Delegate 定義 //
        /// <summary>
        /// The arguments carry a command code and the hovered row; SelectToolEvent reports the
        /// newly selected index.
        /// </summary>
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);// 共通 //
        public event ButtonClickEventHandler ButtonClickEvent;

        public delegate void SelectToolEventHandler(object sender, CommonDefine.SelectTagEventArgs e);
        public event SelectToolEventHandler SelectToolEvent;
        #endregion

        private void deleteToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                12, iNObfo,
                    null, 10, null));
            }
        }

        private void hideToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                13, iNObfo,
                    null, 10, null));
            }
        }

        private void contextMenuStrip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyData = e.KeyCode; 

            if (keyData == Keys.Down || keyData == Keys.Up
                || keyData == Keys.Left || keyData == Keys.Right)
            {
                // Marking arrow keys as input keys delivers them to the menu as ordinary key input
                // instead of having them preprocessed as navigation keys.
                e.IsInputKey = true;
            }
        }
        private void CallBackSelectToolTagEvent(object id, CommonDefine.SelectTagEventArgs e)
        {
            // The tag number from the event becomes the selection, and the control then re-raises
            // it to its own listeners as iSelectedNumber.
            ChangeSelection(e.TagNO);
            SelectToolEvent(this, new CommonDefine.SelectTagEventArgs(iSelectedNumber));
        }
    }
}
