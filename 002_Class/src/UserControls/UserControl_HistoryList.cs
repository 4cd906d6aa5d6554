/*
 * A one-column table of history or parameter tags: one UserControl_HistoryTag per HistParaListInfo
 * entry, with extra rows added or removed when the count passes 28. lstHistoryInfo and lstHT are
 * parallel lists indexed by row, so row N's data and its tag control always share index N. A 50 ms
 * timer polls the cursor, highlights the row under it (iNObfo) and, after a hover delay, opens a
 * Rename/Delete menu for that row. Menu clicks and tag selection or rename are raised as this
 * control's own events. PutBackColor repaints a row from the hover, selection and front-window
 * state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SYNETIX
{
    public partial class UserControl_HistoryList : UserControl
    {
        /*** DEFINE ***************************************************************/
        private const int MAXhistorylist = 28;
        /// <summary>
        /// Added to iHeightPanel to give the row pitch: a 30 px first row gives iHeightPanel 29 and
        /// a pitch of 30.
        /// </summary>
        private const int OFSET_HLheight = 1;
        /// <summary>
        /// Counted in timer ticks: the delay counter starts at 0 when a new row is hovered and must
        /// reach 10, so the menu opens on about the eleventh tick after the hover began.
        /// </summary>
        private const int TIMEshowdelay = 10;     // <= 50msec * delay
        /// <summary>
        /// Gives a menu X offset of 182 - 2 = 180 px for the designer's table width, measured from
        /// the hovered tag's left edge.
        /// </summary>
        private const int OFSETshowmenuX = -2;
        /**************************************************************************/
        public const int TYPE_DateTime = 0;
        /// <summary>
        /// Only entries whose iType is 0 or higher get the hover menu; the negative codes below
        /// never open it.
        /// </summary>
        public const int TYPE_String = 1;
        public const int TYPE_ConnectedTool = -1;
        public const int TYPE_OpenCSVfile = -2;
        public const int TYPE_OpenZDTfile = -3;
        public const int TYPE_Offset = -4;
        public const int TYPE_CreateNew = -5;
        /**************************************************************************/
        public struct HistParaListInfo
        {
            public int iListNumber;
            public int iType;
            public string strTagTitle;
            public System.DateTime dtTagTitle;

            /*** Constructor ***/
            public HistParaListInfo(int iL, int iT, string strT, System.DateTime dtT)
            {
                this.iListNumber = iL;
                this.iType = iT;
                this.strTagTitle = strT;
                this.dtTagTitle = dtT;
            }
            /*** Constructor : DateTime 이 없는 String 으로만 구성된 경우를 위한 Constructor ***/
            public HistParaListInfo(int iL, int iT, string strT)
            {
                this.iListNumber = iL;
                this.iType = iT;
                this.strTagTitle = strT;
                // Fixed placeholder date for entries that carry only a string title.
                this.dtTagTitle = new System.DateTime(1900, 1, 1, 0, 0, 0);
            }
        };

        /*** delegate, event **************/
        /* Select History <Tool | Setting | Parameter)*/
        public delegate void SelectHistoryEventHandler(object sender, CommonDefine.SelectTagEventArgs e);
        /// <summary>
        /// Raised with the new selected row after a tag reports a click; a subscriber must be
        /// attached, because it is invoked without a null check.
        /// </summary>
        public event SelectHistoryEventHandler SelectHistoryEvent;

        /* ContextMenuStrip Click Event */
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        /// <summary>
        /// Raised by the context menu items with the index of the hovered row; it also needs a
        /// subscriber before the menu is used.
        /// </summary>
        public event ButtonClickEventHandler ButtonClickEvent;

        /* Change Tag Name */
        public delegate void ChangeTagNameEventHandler(object sender, UserControl_HistoryTag.ChangeTagNameEventArgs e);
        /// <summary>
        /// Forwards a tag's rename result, including the TagNO -1 case.
        /// </summary>
        public event ChangeTagNameEventHandler ChangeTagNameEvent;

        /***** Variable ***************************************************/
        private UserControl_ToolList uctrTL;
        /// <summary>
        /// Must be set before the timer runs, since every tick converts the cursor against this
        /// form.
        /// </summary>
        public Form_Main parentForm { get; set; }
        /// <summary>
        /// Also required by the timer, which uses it without a null check once parentForm is set.
        /// </summary>
        public TabPage parentTabpage { get; set; }
        private List<UserControl_HistoryTag> lstHT = new List<UserControl_HistoryTag>();
        private List<HistParaListInfo> lstHistoryInfo = new List<HistParaListInfo>();

        /// <summary>
        /// Passed to each new tag control when the rows are built; changing it later affects only
        /// tags created afterwards.
        /// </summary>
        private string strTopDir;
        /// <summary>
        /// Number of entries currently shown; every row index is checked against it before lstHT is
        /// touched.
        /// </summary>
        private int iHistoryNumber;
        /// <summary>
        /// Row currently under the cursor, or -1 when none; the menu handlers act on this row.
        /// </summary>
        private int iNObfo = -1;
        /// <summary>
        /// Selected row, or -1; used as an index into the rebuilt lists, so it must stay below the
        /// entry count.
        /// </summary>
        private int iSelectedNumber = -1;
        /// <summary>
        /// Previous selection, kept for a single step of UndoSelection.
        /// </summary>
        public int iSelectedNumberBfo = -1;
        /// <summary>
        /// True shows the Delete-only menu, false the Rename/Delete menu.
        /// </summary>
        private bool bHistory = true;
        /// <summary>
        /// Current row capacity of the table; starts at 28 and follows the entry count while more
        /// than 28 are shown.
        /// </summary>
        private int iHistoryListMax = MAXhistorylist;

        /// <summary>
        /// Chooses between the active and the inactive colour for the selected row.
        /// </summary>
        private bool bMainAtTheFront = true;

        /// <summary>
        /// Hover ticks counted on the same row toward TIMEshowdelay.
        /// </summary>
        private int iMenuShowDelay;
        /// <summary>
        /// Set while the menu is open so that moving onto the menu does not close it.
        /// </summary>
        private bool bCursorInMenu;
        private int iOfsetShowMenuX;
        private int iHeightPanel;
        /*****************************************************************/

        public UserControl_HistoryList(UserControl_ToolList uctrTlst, List<HistParaListInfo> lstHinfo, bool bHstry, string strTD)
        {
            InitializeComponent();
            // Also called again at the end of every RenewalTablePanel.
            SetAllTextInForm();

            uctrTL = uctrTlst;
            bHistory = bHstry;
            strTopDir = strTD;
            // Both measurements must be taken before AddTAB2ListPanel, which uses iHeightPanel to
            // size any added or removed rows.
            iOfsetShowMenuX = this.tableLayoutPanel_HistoryList.Size.Width + OFSETshowmenuX;
            iHeightPanel = this.tableLayoutPanel_HistoryList.GetRowHeights()[0] - OFSET_HLheight;

            AddTAB2ListPanel(lstHinfo);
            ViewTablePanel();
        }

        // lstHistoryInfo Renewal
        public void RenewalTablePanel(List<HistParaListInfo> lstHinfo, int iSlct)
        {
            // The table stays hidden while it is cleared and refilled, so the rebuild is not drawn
            // step by step.
            tableLayoutPanel_HistoryList.Visible = false;

            // The new selection is stored first, so the old rows are recoloured against it before
            // they are discarded.
            iSelectedNumber = iSlct;
            if (iHistoryNumber != 0)
            {
                for (int iN = 0; iN < iHistoryNumber; iN++) PutBackColor(iN);
            }

            // AddTAB2ListPanel only appends and places tag N at list index N, so both lists and
            // the table must be emptied before it runs.
            lstHistoryInfo.Clear();
            lstHT.Clear();
            tableLayoutPanel_HistoryList.Controls.Clear();

            AddTAB2ListPanel(lstHinfo);
            ViewTablePanel();

            // The selected row index must exist in the new list, or this line throws.
            if (iSelectedNumber >= 0) lstHT[iSelectedNumber].ChangeForeColor(lstHistoryInfo[iSelectedNumber].iType, true);

            SetAllTextInForm();
            tableLayoutPanel_HistoryList.Visible = true;
        }

        /// <summary>
        /// Turning the hover timer off also shows the selected row in its inactive colour; turning
        /// it on restores the active colour.
        /// </summary>
        public void MenuStripONOFF(bool bCnt)
        {
            timer_MenuStrip.Enabled = bCnt;
            if (bCnt == false)
            {
                if (iSelectedNumber >= 0) lstHT[iSelectedNumber].BackColor = CommonDefine.UCtlEnableInactiveBackColor;

            }
            else // if(bCnt==true)
            {
                if (iSelectedNumber >= 0) lstHT[iSelectedNumber].BackColor = CommonDefine.UCtlEnableBackColor;
            }
        }

        public void MenuStripMenuSelectable(bool bCnt)
        {
            renameToolStripMenuItemP.Enabled = bCnt;
            deleteToolStripMenuItemP.Enabled = bCnt;
            deleteToolStripMenuItemH.Enabled = bCnt;
        }

        public void ChangeSelection(int iSN)
        {
            // The previous selection is remembered before the change; PutBackColor ignores -1, so
            // the first selection is handled too.
            iSelectedNumberBfo = iSelectedNumber;
            iSelectedNumber = iSN;
            if (iSelectedNumberBfo >= 0) PutBackColor(iSelectedNumberBfo); 
            PutBackColor(iSelectedNumber);
        }
        public void UndoSelection()
        {
            // Swaps back to the stored selection; iSelectedNumberBfo itself is not changed, so
            // repeated calls stay on the same row.
            int iSN = iSelectedNumber;
            iSelectedNumber = iSelectedNumberBfo;
            if (iSN >= 0) PutBackColor(iSN); 
            PutBackColor(iSelectedNumber);
        }

        public void CancelEditTagName(int iSN)
        {
            lstHT[iSN].CancelEditTagName();
        }

        public void SetMainFormTOP(bool bFMtop)
        {
            bMainAtTheFront = bFMtop;
        }

        public void ResetTopFolder(string folderPath)
        {
            strTopDir = folderPath;
        }

        /*** Mouse cursor in Menu ***************/
        private void timer_MenuStrip_Tick(object sender, EventArgs e)
        {
            if (parentForm != null)
            {
                // Nothing happens unless the cursor is inside the main form's client area.
                Point CursorIn = parentForm.PointToClient(Cursor.Position);
                if (parentForm.ClientRectangle.Contains(CursorIn))
                {
                    // HistoryList Using MenuStrip Check
                    ContextMenuStrip cms = contextMenuStrip_History;
                    // The parameter menu is used whenever bHistory is false.
                    if (bHistory == false) cms = contextMenuStrip_Parameter;

                    Point CursorIn2UCmm = tableLayoutPanel_HistoryList.PointToClient(Cursor.Position);
                    Point CursorIn2UCtabpage = parentTabpage.PointToClient(Cursor.Position);
                    Point CursorIn2CMS = cms.PointToClient(Cursor.Position);
                    // Row under the cursor from the fixed row pitch, for example Y = 95 with a
                    // pitch of 30 gives row 3.
                    int iWN = CursorIn2UCmm.Y / (iHeightPanel + OFSET_HLheight);

                    if (parentTabpage.ClientRectangle.Contains(CursorIn2UCtabpage)
                        && tableLayoutPanel_HistoryList.ClientRectangle.Contains(CursorIn2UCmm))
                    {
                        bool bMTMSstrip = false;
                        // ToolStrip Mouse Click On Menu Check
                        if (uctrTL.CursorInMenu == true) bMTMSstrip = true;

                        // While the tool list reports the cursor in its own menu, this tick leaves
                        // hover state untouched.
                        if (bMTMSstrip == true) return; // TOOLList MouseClickInMenu

                        // Same row as the last tick, a real entry and a menu-capable type: count
                        // ticks, then open the menu.
                        if (iWN == iNObfo && iWN < iHistoryNumber && lstHistoryInfo[iWN].iType >= 0)
                        {// Mouse On Panel on Menu Strip Show
                            if (iMenuShowDelay >= TIMEshowdelay)
                            {
                                Point ShowPoint = new Point(iOfsetShowMenuX, 0);
                                // Once the delay is reached, Show is called again on every later
                                // tick while the cursor stays on the row.
                                cms.Show(lstHT[iWN], ShowPoint);

                                bCursorInMenu = true;
                            }
                            else iMenuShowDelay++;
                        }
                        else
                        {   // New Number
                            if (iWN < iHistoryNumber)
                            {// Mouse On Panel
                                // A different row lies under the cursor, but the cursor is inside
                                // the open menu, so the menu is kept.
                                if (cms.ClientRectangle.Contains(CursorIn2CMS) && bCursorInMenu == true) return;

                                cms.Close();
                                bCursorInMenu = false;
                                // Moving to a new row closes the menu and restarts the hover
                                // delay.
                                iMenuShowDelay = 0;

                                if (iNObfo == -1)
                                {
                                    if (iWN < iHistoryNumber)
                                    {
                                        lstHT[iWN].ForeColor = CommonDefine.UCtlFocusForeColor;
                                        lstHT[iWN].BackColor = CommonDefine.UCtlFocusBackColor;
                                    }
                                }
                                else
                                {
                                    // The previously hovered row is restored to its selection
                                    // colours before the new row is highlighted.
                                    PutBackColor(iNObfo);
                                    lstHT[iWN].ForeColor = CommonDefine.UCtlFocusForeColor; // Foreground white
                                    lstHT[iWN].BackColor = CommonDefine.UCtlFocusBackColor; // Highlight blue
                                }                                
                                iNObfo = iWN;
                            }
                            else
                            {// Mouse Below Panel
                                // The cursor is in the table but below the last tag, so the hover
                                // is cleared; PutBackColor ignores -1.
                                cms.Close();
                                bCursorInMenu = false;
                                
                                PutBackColor(iNObfo);
                                iNObfo = -1;                                    
                            }
                        }
                    }
                    // Mouse Out Panel on Menu Strip Over Area
                    else if (!cms.ClientRectangle.Contains(CursorIn2CMS) && iNObfo >= 0)
                    {
                        // The cursor has left the table or tab page and is not over the menu, so
                        // the menu closes and the hover highlight is removed.
                        cms.Close();
                        bCursorInMenu = false;
                        iMenuShowDelay = 0;
                        PutBackColor(iNObfo);
                        iNObfo = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Out-of-range or negative indexes are ignored, so callers can pass -1 or a stale index.
        /// </summary>
        private void PutBackColor(int iNO)
        {
            if (iNO >= 0)
            {
                if (iHistoryNumber > iNO)
                {
                    if (iSelectedNumber != -1)
                    {
                        // The selected row uses the active or inactive colour according to
                        // bMainAtTheFront; every other row, or every row when nothing is selected,
                        // gets the disabled colours.
                        if (iNO == iSelectedNumber)
                        {
                            // Foreground
                            lstHT[iNO].ChangeForeColor(lstHistoryInfo[iNO].iType, true);
                            // Highlight blue
                            if (bMainAtTheFront == true)
                                 lstHT[iNO].BackColor = CommonDefine.UCtlEnableBackColor;
                            else lstHT[iNO].BackColor = CommonDefine.UCtlEnableInactiveBackColor;
                        }
                        else
                        {
                            // Foreground
                            lstHT[iNO].ChangeForeColor(lstHistoryInfo[iNO].iType, false);
                            // Highlight blue
                            lstHT[iNO].BackColor = CommonDefine.UCtlDisableBackColor;
                        }
                    }
                    else
                    {
                        // Foreground
                        lstHT[iNO].ChangeForeColor(lstHistoryInfo[iNO].iType, false);
                        // Highlight blue
                        lstHT[iNO].BackColor = CommonDefine.UCtlDisableBackColor;
                    }
                }
            }
        }

        /*** Clicked Mouse in Menu ***************/
        private void deleteHToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Both Delete items raise the same arguments and differ only in which menu holds
                // them; the row comes from iNObfo.
                CommonDefine.ButtonClickEventArgs ee = new CommonDefine.ButtonClickEventArgs(12, iNObfo, null, 11, null);
                ButtonClickEvent.Invoke(this, ee);
            }
        }
        private void deletePToolStripMenuItem1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                CommonDefine.ButtonClickEventArgs ee = new CommonDefine.ButtonClickEventArgs(12, iNObfo, null, 11, null);
                ButtonClickEvent.Invoke(this, ee);
            }
        }
        private void renamePToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The hover timer is stopped first, so iNObfo and the menu stay fixed while the
                // tag is in edit mode; CallBackChangeTagNameEvent starts it again.
                MenuStripONOFF(false);
                
                CommonDefine.ButtonClickEventArgs ee = new CommonDefine.ButtonClickEventArgs(14, iNObfo, null, 11, null);
                ButtonClickEvent.Invoke(this, ee);

                // Uses iNObfo after the event handler returns, so that handler must not change the
                // hovered row.
                lstHT[iNObfo].EditTagName();
            }
        }

        /************** etc. ***************/
        private void SetAllTextInForm() // ToSetLanguage
        {
            // Items are set by position: Rename at 0 and Delete at 1 in the parameter menu, and
            // Delete at 0 in the history menu.
            this.contextMenuStrip_Parameter.Items[0].Text = Properties.Resources.FMNcmsRename;
            this.contextMenuStrip_Parameter.Items[1].Text = Properties.Resources.FMNcmsDelete;
            this.contextMenuStrip_History.Items[0].Text = Properties.Resources.FMNcmsDelete;

            this.contextMenuStrip_Parameter.Font = CommonDefine.APPLY_FONT;
            this.contextMenuStrip_History.Font = CommonDefine.APPLY_FONT;
        }

        // Detect KeyDown 
        private void contextMenuStrip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: 
                // Arrow keys are marked as input keys so the menu receives them instead of
                // treating them as dialog navigation.
                e.IsInputKey = true; break;
            }
        }

        /************** HistoryTag Event *************/
        private void CallBackSelectHistoryTagEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            // The selection and colours are updated before the event is raised, so subscribers see
            // the new iSelectedNumber.
            ChangeSelection(e.TagNO);
            // Call back HistoryList.cs' SelectHistoryTag event-call function
            CommonDefine.SelectTagEventArgs ee = new CommonDefine.SelectTagEventArgs(iSelectedNumber);
            SelectHistoryEvent.Invoke(this, ee);
        }

        private void CallBackChangeTagNameEvent(object sender, UserControl_HistoryTag.ChangeTagNameEventArgs e)
        {
            // Re-enables the hover timer that the Rename handler stopped, for both a finished and
            // a cancelled edit.
            MenuStripONOFF(true);
            if (e.TagNO != -1)
            {
                // HistParaListInfo is a struct, so the list entry is copied, changed and written
                // back; changing the copy alone would leave the list as it was.
                HistParaListInfo tempHTTI = lstHistoryInfo[e.TagNO];
                tempHTTI.strTagTitle = e.TagName;
                lstHistoryInfo[e.TagNO] = tempHTTI;
            }
            // Forwarded even when TagNO is -1, in which case the stored titles are left unchanged.
            ChangeTagNameEvent.Invoke(this, new UserControl_HistoryTag.ChangeTagNameEventArgs(e.TagNO, e.TagName));
        }

        /************** Show HistoryList Table *************/
        private void ViewTablePanel()
        {            
            if (lstHistoryInfo != null)
            { 
                for (int iN = 0; iN < iHistoryNumber; iN++)
                {
                    PutBackColor(iN);
                    // Colours are applied before the tag shows its entry.
                    lstHT[iN].ViewTag(lstHistoryInfo[iN]);
                }
            }
        }

        private void AddTAB2ListPanel(List<HistParaListInfo> lstHI)
        {
            iHistoryNumber = lstHI.Count();
            // With no entries, nothing is added and the table size stays as it is.
            if (iHistoryNumber != 0)
            {
                // TabPageList save
                for (int iN = 0; iN < iHistoryNumber; iN++)
                {
                    lstHistoryInfo.Add(lstHI[iN]);
                }

                #region Size Rset
                // More entries than rows: add the missing rows at the top, each 30 px including
                // the border, for example 31 entries with 28 rows adds 3 rows and 90 px.
                if (iHistoryNumber > iHistoryListMax)
                {
                    int iAddRow = iHistoryNumber - iHistoryListMax;
                    Size szbfo = this.Size;
                    this.Size = new Size(szbfo.Width, szbfo.Height + (iHeightPanel + OFSET_HLheight) * iAddRow);
                    szbfo = this.tableLayoutPanel_HistoryList.Size;
                    this.tableLayoutPanel_HistoryList.Size = new Size(szbfo.Width, szbfo.Height + (iHeightPanel + OFSET_HLheight) * iAddRow);
                    for (int iN = 0; iN < iAddRow; iN++)
                    {
                        System.Windows.Forms.RowStyle tempRS = new System.Windows.Forms.RowStyle();
                        tempRS.SizeType = System.Windows.Forms.SizeType.Absolute;
                        tempRS.Height = iHeightPanel;
                        tableLayoutPanel_HistoryList.RowStyles.Insert(0, tempRS);
                    }
                    iHistoryListMax = iHistoryNumber;
                }
                else if (iHistoryNumber < iHistoryListMax)
                {
                    int iDelRow;
                    // Fewer entries than rows: shrink, but never below 28 rows, for example 31
                    // rows with 20 entries removes 3 and 31 rows with 29 entries removes 2.
                    if (iHistoryNumber <= MAXhistorylist)
                    {
                        iDelRow = iHistoryListMax - MAXhistorylist; iHistoryListMax = MAXhistorylist;
                    }
                    else
                    {
                        iDelRow = iHistoryListMax - iHistoryNumber; iHistoryListMax = iHistoryNumber;
                    }

                    // At the base size of 28 rows, iDelRow is 0 and nothing changes.
                    if (iDelRow > 0)
                    {
                        Size szbfo = this.Size;
                        this.Size = new Size(szbfo.Width, szbfo.Height - (iHeightPanel + OFSET_HLheight) * iDelRow);
                        szbfo = this.tableLayoutPanel_HistoryList.Size;
                        this.tableLayoutPanel_HistoryList.Size = new Size(szbfo.Width, szbfo.Height - (iHeightPanel + OFSET_HLheight) * iDelRow);

                        for (int iN = 0; iN < iDelRow; iN++)
                        {
                            tableLayoutPanel_HistoryList.RowStyles.RemoveAt(0);
                        }
                    }
                }
                #endregion

                for (int iN = 0; iN < iHistoryNumber; iN++)
                {
                    // A new tag is created for each entry, and both event handlers are attached
                    // before the tag is used.
                    UserControl_HistoryTag htmp = new UserControl_HistoryTag(strTopDir);
                    lstHT.Add(htmp);
                    this.tableLayoutPanel_HistoryList.Controls.Add(this.lstHT[iN], 0, iN);
                    // Register event to HistoryTag : Select HistoryTag
                    this.lstHT[iN].SelectHistoryTagEvent += new UserControl_HistoryTag.SelectHistoryTagEventHandler(CallBackSelectHistoryTagEvent);
                    // Register event to HistoryTag : Changed TAG name
                    this.lstHT[iN].ChangeTagNameEvent += new UserControl_HistoryTag.ChangeTagNameEventHandler(CallBackChangeTagNameEvent);
                }
            }
        }
    }
}
