using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SYNETIX
{
    public partial class UserControl_WorkList : UserControl
    {
        public struct WorkListInfo
        {
            public int iListNumber;
            public bool bDelete;
            public int iType;
            public bool bAvailable;
            public double dTorque;
            public double dActualTorque;
            public double dPercent;
            public double dCTinTool;
            public double dDTinTool;
            public double dCTbyPC;
            public double dDTbyPC;
            public uint uiWorkNumber;
            public string strFolderPath;
            public string strSdtFileName;


            public WorkListInfo(int iL, bool bD, int iT, bool bA, double dT, double dAT, double dP,
                                double dCt, double dDt, double dCp, double dDp,uint uiWN, string strFP, string strFN)
            {
                this.iListNumber = iL;
                this.bDelete = bD;
                this.iType = iT;
                this.bAvailable = bA;
                this.dTorque = dT;
                this.dActualTorque = dAT;
                this.dPercent = dP;
                this.dCTinTool = dCt;
                this.dDTinTool = dDt;
                this.dCTbyPC = dCp;
                this.dDTbyPC = dDp;
                this.uiWorkNumber = uiWN;
                this.strFolderPath = strFP;
                this.strSdtFileName = strFN;
            }
        }

        private const int MAXworklist = 9;
        private const int OFSET_HLheight = 1;
        private const int BUTTON_WORKLIST_CLICK = 13;

        public const int TYPE_BeforeCalc = 0;
        public const int TYPE_AfterCalc = 1;

        public const int TYPE_Title = -1;
        public const int TYPE_None = -2;

        private List<UserControl_WorkTag> lstWT = new List<UserControl_WorkTag>();
        private List<WorkListInfo> lstWorkInfo = new List<WorkListInfo>();

        private int iNObfo = -1;
        private int iSelectedNumber = -1;
        private int iSelectedNumberBfo = -1;

        private int iWorkNumber;
        private int iHeightPanel;
        private int iWorkListMax = MAXworklist;

        public bool TagEnable
        {
            get
            {
                return bTagEnable;
            }
        }

        private bool bTagEnable = true;

        public UserControl_WorkList(List<WorkListInfo> lstWinfo)
        {
            InitializeComponent();

            iHeightPanel = tableLayoutPanel_WorkList.GetRowHeights()[0] - OFSET_HLheight;


            AddTAB2ListPanel(lstWinfo);
            ViewTablePanel();

            lstWT[0].ChangeDELCheckboxEnable(false);


        }

        public void RenewalTablePanel(List<WorkListInfo> lstWinfo, int iSlct)
        {
            tableLayoutPanel_WorkList.Visible = false;
            this.iSelectedNumber = iSlct;
            if (iWorkNumber != 0)
            {
                for (int i = 0; i < iWorkNumber; i++)
                {
                    PutBackColor(i);
                }
            }
            lstWorkInfo.Clear();
            lstWT.Clear();
            tableLayoutPanel_WorkList.Controls.Clear();

            AddTAB2ListPanel(lstWinfo);
            ViewTablePanel();

            if (this.iSelectedNumber >= 0)
            {
                lstWT[iSelectedNumber].ChangeForeColor(true);
            }

            tableLayoutPanel_WorkList.Visible = true;
        }

        public void MenuStripONOFF(bool bCnt)
        {
            timer_MenuStrip.Enabled = bCnt;
            if (bCnt == false)
            {
                if (iSelectedNumber >= 0)
                {
                    lstWT[iSelectedNumber].BackColor = CommonDefine.UCtlEnableInactiveBackColor;
                }
            }
            else
            {
                if (iSelectedNumber >= 0)
                {
                    lstWT[iSelectedNumber].BackColor = CommonDefine.UCtlEnableBackColor;
                }
            }
        }

        public void ChangeDELCheckboxState(int iTno, bool bChk)
        {
            lstWT[iTno].ChangeDELCheckboxState(bChk);
        }
        public void ChangeDELCheckboxEnable(int iTno, bool bE)
        {
            lstWT[iTno].ChangeDELCheckboxEnable(bE);
        }

        public void ChangeDELCheckboxEnableALL(bool bE)
        {
            int iLstWNO = lstWT.Count;
            for (int iS = 0; iS < iLstWNO; iS++)
            {
                lstWT[iS].ChangeDELCheckboxEnable(bE);
            }
        }

        public void ChangeTagEnable(bool bE)
        {
            this.bTagEnable = bE;
            int iLstWNO = lstWT.Count;
            for (int iS = 0; iS < iLstWNO; iS++)
            {
                lstWT[iS].ChangeTagEnable(bE);
            }
        }

        public event ButtonClickEventHandler ButtonClickEvent;
        public event SelectWorkEventHandler SelectWorkEvent;

        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        public delegate void SelectWorkEventHandler(object sender, CommonDefine.SelectTagEventArgs e);

        private void timer_MenuStrip_Tick(object sender, System.EventArgs e)
        {
            Point posTablePanel = tableLayoutPanel_WorkList.PointToClient(Cursor.Position);
            int iPosTag = posTablePanel.Y / (iHeightPanel + OFSET_HLheight) ;
            if (this.bTagEnable == false)
            {
                iPosTag = -1;
            }
            if (tableLayoutPanel_WorkList.ClientRectangle.Contains(posTablePanel) && (iPosTag > 0))
            {
                if (iNObfo == -1)
                {
                    if (iPosTag < iWorkNumber)
                    {
                        lstWT[iPosTag].ForeColor = CommonDefine.UCtlFocusForeColor;
                        lstWT[iPosTag].BackColor = CommonDefine.UCtlFocusBackColor;
                    }
                }
                else
                {
                    PutBackColor(iNObfo);
                    if ((iPosTag < iWorkNumber) && (iPosTag != 0))
                    {
                        lstWT[iPosTag].ForeColor = CommonDefine.UCtlFocusForeColor;
                        lstWT[iPosTag].BackColor = CommonDefine.UCtlFocusBackColor;
                        lstWT[iPosTag].ChangeBackColor(false, true);
                    }
                }
                iNObfo = iPosTag ;
            }
            else
            {
                if (iNObfo >= 0)
                {
                    PutBackColor(iNObfo);
                    iNObfo = -1;
                }
            }
        }

        private void PutBackColor(int iNO)
        {
            if (iNO < iWorkNumber)
            {
                if ((this.iSelectedNumber != -1) && (iNO == this.iSelectedNumber))
                {
                    lstWT[iNO].ChangeForeColor(true);
                    lstWT[iNO].BackColor = CommonDefine.UCtlEnableBackColor;
                    return;
                }
                if (this.lstWorkInfo[iNO].bAvailable == false)
                {
                    lstWT[iNO].ChangeForeColor(false);
                    lstWT[iNO].BackColor = CommonDefine.NOkBackColor;
                    return;
                }

                lstWT[iNO].ChangeForeColor(false);
                lstWT[iNO].BackColor = CommonDefine.UCtlWDisableBackColor;
            }

            return;

        }

        private void ChangeSelection(int iSN)
        {
            this.iSelectedNumberBfo = this.iSelectedNumber;
            this.iSelectedNumber = iSN;
            if (this.iSelectedNumberBfo >= 0)
            {
                PutBackColor(this.iSelectedNumberBfo);
            }
             PutBackColor(this.iSelectedNumber);

        }
        private void CallBackSelectWorkTagEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            if(this.lstWorkInfo[e.TagNO].bAvailable == true)
            {
                ChangeSelection(e.TagNO);

                SelectWorkEvent(this, new CommonDefine.SelectTagEventArgs(this.iSelectedNumber));
            }
        }

        private void CallBackButtonClickEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(e.ClickButton, e.TagNO, null, BUTTON_WORKLIST_CLICK, null));
        }

        private void ViewTablePanel()
        {
            if (lstWorkInfo != null)
            {
                for (int i = 0; i < iWorkNumber; i++)
                {
                    PutBackColor(i);
                    lstWT[i].ViewTag(lstWorkInfo[i]);
                }
            }
        }

        private void AddTAB2ListPanel(List<WorkListInfo> lstWI)
        {
            this.iWorkNumber = lstWI.Count();
            if (this.iWorkNumber != 0)
            {
                for (int i = 0; i < iWorkNumber; i++)
                {
                    lstWorkInfo.Add(lstWI[i]);
                }

                if (this.iWorkNumber > iWorkListMax)
                {
                    int rowi;
                    rowi = this.iWorkNumber - iWorkListMax;
                    Size size;
                    size = this.Size;
                    this.Size = new Size(size.Width, size.Height + (iHeightPanel + OFSET_HLheight) * rowi);
                    size = tableLayoutPanel_WorkList.Size;
                    tableLayoutPanel_WorkList.Size = new Size(size.Width, size.Height + (iHeightPanel + OFSET_HLheight) * rowi);
                    for (int i = 0; i < rowi; i++)
                    {
                        RowStyle row = new RowStyle();
                        row.SizeType = SizeType.Absolute;
                        row.Height = iHeightPanel;
                        tableLayoutPanel_WorkList.RowStyles.Insert(0, row);
                    }
                    iWorkListMax = this.iWorkNumber;
                }
                else if (this.iWorkNumber < iWorkListMax)
                {
                    int rowi;
                    if (this.iWorkNumber <= MAXworklist)
                    {
                        rowi = iWorkListMax - MAXworklist;
                        iWorkListMax = MAXworklist;
                    }
                    else
                    {
                        rowi = iWorkListMax - this.iWorkNumber;
                        iWorkListMax = this.iWorkNumber;
                    }
                    if (rowi > 0)
                    {
                        Size size;
                        size = this.Size;
                        this.Size = new Size(size.Width, size.Height - (iHeightPanel + OFSET_HLheight) * rowi);
                        size = tableLayoutPanel_WorkList.Size;
                        tableLayoutPanel_WorkList.Size = new Size(size.Width, size.Height - (iHeightPanel + OFSET_HLheight) * rowi);
                        for (int i = 0; i < rowi; i++)
                        {
                            tableLayoutPanel_WorkList.RowStyles.RemoveAt(0);
                        }
                    }
                }

                for (int i = 0; i < iWorkNumber; i++)
                {
                    UserControl_WorkTag utarg = new UserControl_WorkTag();
                    lstWT.Add(utarg);
                    tableLayoutPanel_WorkList.Controls.Add(lstWT[i], 0, i);

                    lstWT[i].SelectWorkTagEvent += new UserControl_WorkTag.SelectWorkTagEventHandler(CallBackSelectWorkTagEvent);
                    lstWT[i].ButtonClickEvent += new UserControl_WorkTag.ButtonClickEventHandler(CallBackButtonClickEvent);
                }
            }
        }
    }
}
