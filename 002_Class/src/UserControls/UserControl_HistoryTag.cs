using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace SYNETIX
{
    public partial class UserControl_HistoryTag : UserControl
    {
        private const int TAGLISTTYPE_HISTORY = 0;
        private const int TAGLISTTYPE_EXISTPARAM = 1;
        private const int TAGLISTTYPE_CONNECTNEWTOOL = -1;
        private const int TAGLISTTYPE_CLOSEDETECTTORQUE = -2;
        private const int TAGLISTTYPE_OPENDETECTTORQUE = -3;
        private const int TAGLISTTYPE_OFFSETMEASURE = -4;
        private const int TAGLISTTYPE_CREATENEWPARAM = -5;

        private int iListNumber = -1;
        private bool bRenameEvent;
        private string strTopDir;

        public UserControl_HistoryTag(string strTD)
        {
            InitializeComponent();
            this.strTopDir = strTD;

        }

        public void ViewTag(UserControl_HistoryList.HistParaListInfo stTAGinfo)
        {
            this.iListNumber = stTAGinfo.iListNumber;
            CommonDefine.SetFont4AllControls(this);

            label_TagTitle.Location = new Point(5, 5);
            label_TagTitle.ForeColor = CommonDefine.UCtlDisableForeColor;

            switch (stTAGinfo.iType)
            {
                case TAGLISTTYPE_OFFSETMEASURE:
                    label_TagTitle.Text = Properties.Resources.FMNstrOffset;
                    break;
                case TAGLISTTYPE_CLOSEDETECTTORQUE:
                    label_TagTitle.ForeColor = CommonDefine.UCtlOpenFileForeColor;
                    label_TagTitle.Text = Properties.Resources.FMNstrOpenCsvFile;
                    break;
                case TAGLISTTYPE_OPENDETECTTORQUE:
                    label_TagTitle.ForeColor = CommonDefine.UCtlOpenFileForeColor;
                    label_TagTitle.Text = Properties.Resources.FMNstrOpenZdtFile;
                    break;
                case TAGLISTTYPE_CONNECTNEWTOOL:
                    label_TagTitle.Text = Properties.Resources.FMNstrConnectedTool;
                    break;
                case TAGLISTTYPE_CREATENEWPARAM:
                    label_TagTitle.ForeColor = CommonDefine.UCtlOpenFileForeColor;
                    label_TagTitle.Text = Properties.Resources.FMNcmsCreateNew;
                    break;
                case TAGLISTTYPE_EXISTPARAM:
                    label_TagTitle.Text = stTAGinfo.strTagTitle;
                    break;
                case TAGLISTTYPE_HISTORY:
                    string strTITLE;
                    if (stTAGinfo.strTagTitle.Length == 12)
                    {
                        strTITLE = stTAGinfo.strTagTitle.Substring(0, 4) + "/" + stTAGinfo.strTagTitle.Substring(4, 2) + "/" + stTAGinfo.strTagTitle.Substring(6, 2)
                                    + " " + stTAGinfo.strTagTitle.Substring(8, 2) + ":" + stTAGinfo.strTagTitle.Substring(10, 2);
                    }
                    else
                    {
                        strTITLE = stTAGinfo.strTagTitle.Substring(0, 4) + "/" + stTAGinfo.strTagTitle.Substring(4, 2) + "/" + stTAGinfo.strTagTitle.Substring(6, 2)
                                    + " " + stTAGinfo.strTagTitle.Substring(8, 2) + ":" + stTAGinfo.strTagTitle.Substring(10, 2) + ":" + stTAGinfo.strTagTitle.Substring(12, 2);
                    }

                    DateTime dtCreatDay;
                    DateTime.TryParse(strTITLE, out dtCreatDay);

                    if(Properties.Resources.CMNstrLanguage.Equals(CommonDefine.LANGUAGE_JP) == true)
                        label_TagTitle.Text = dtCreatDay.ToString("yyyy/MM/dd HH:mm:ss");
                    else
                        label_TagTitle.Text = dtCreatDay.ToString("MMM./dd/yyyy HH:mm:ss",CultureInfo.CreateSpecificCulture("en-US"));
                    break;
                default:
                    break;
            }

        }

        public void ChangeForeColor(int iTp, bool bSlct)
        {
            if (bSlct == true)
            {
                label_TagTitle.ForeColor = CommonDefine.UCtlEnableForeColor;
            }
            else
            {
                if ((iTp == TAGLISTTYPE_OPENDETECTTORQUE) || (iTp == TAGLISTTYPE_CLOSEDETECTTORQUE)
                    || (iTp == TAGLISTTYPE_CREATENEWPARAM))
                {
                    label_TagTitle.ForeColor = CommonDefine.UCtlOpenFileForeColor;
                }
                else
                {
                    label_TagTitle.ForeColor = CommonDefine.UCtlDisableForeColor;
                }
            }
        }

        public void EditTagName()
        {
            label_TagTitle.Visible = false;
            this.bRenameEvent = false;

            Size szPct = new Size(this.Size.Width - 6, this.Size.Height - 4);
            textBox_Name.Size = szPct;
            textBox_Name.Location = new Point(3, 2);
            textBox_Name.BackColor = CommonDefine.TbNormalColor;

            textBox_Name.Text = label_TagTitle.Text;
            textBox_Name.Visible = true;
            textBox_Name.Focus();
            textBox_Name.Select(textBox_Name.Text.Length, 0);

        }
        public void CancelEditTagName()
        {
            if (bRenameEvent == false)
            {
                KeyEventArgs EvtKey = new KeyEventArgs(Keys.Escape);
                textBox_Name_KeyDown(this, EvtKey);
            }
        }



        public event SelectHistoryTagEventHandler SelectHistoryTagEvent;

        private void eventMouseClick(object sender, MouseEventArgs e)
        {   
            if (e.Button == MouseButtons.Left)
            {
                SelectHistoryTagEvent(this, new CommonDefine.SelectTagEventArgs(this.iListNumber));
            }
        }

        public delegate void SelectHistoryTagEventHandler(object sender, CommonDefine.SelectTagEventArgs e);



        public event ChangeTagNameEventHandler ChangeTagNameEvent;

        private void textBox_Name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string strFrom = this.strTopDir + Path.DirectorySeparatorChar + label_TagTitle.Text + CommonDefine.EXT_PRAM;
                string strTo;
                string strNewName = textBox_Name.Text;

                if (CommonDefine.IsSafePath(strNewName, true) == false)
                {
                    textBox_Name.Focus();
                    textBox_Name.BackColor = CommonDefine.TbAttentionColor;
                    MessageBox.Show(Properties.Resources.MSG_CCD01, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (CommonDefine.IsOKTextSize(strNewName, 25) == false)
                {
                    textBox_Name.Focus();
                    textBox_Name.BackColor = CommonDefine.TbAttentionColor;
                    MessageBox.Show(Properties.Resources.MSG_UPR04, Properties.Resources.CMNstrMsgCaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                strTo = this.strTopDir + Path.DirectorySeparatorChar + textBox_Name.Text + CommonDefine.EXT_PRAM;
                try
                {
                    File.Move(strFrom, strTo);
                }
                catch (Exception ex)
                {
                    CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                    MessageBox.Show(Properties.Resources.MSG_FMN18, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    textBox_Name.Visible = false;
                    label_TagTitle.Visible = true;

                    ChangeTagNameEvent(this, new ChangeTagNameEventArgs(-1, label_TagTitle.Text));
                    this.bRenameEvent = true;
                    return;

                }

                textBox_Name.Visible = false;
                label_TagTitle.Text = textBox_Name.Text;
                label_TagTitle.Visible = true;

                ChangeTagNameEvent(this, new ChangeTagNameEventArgs(this.iListNumber, textBox_Name.Text));
                this.bRenameEvent = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                textBox_Name.Visible = false;
                label_TagTitle.Visible = true;

                ChangeTagNameEvent(this, new ChangeTagNameEventArgs(-1, label_TagTitle.Text));
                this.bRenameEvent = true;
            }

        }

        public class ChangeTagNameEventArgs : EventArgs
        {
            private readonly int _iTagNO;
            private readonly string _strTagNanme;

            public ChangeTagNameEventArgs(int iTN, string strTname)
            {
                this._iTagNO = iTN;
                this._strTagNanme = strTname;
            }
            public int TagNO
            {
                get
                {
                    return _iTagNO;
                }
            }
            public string TagName
            {
                get
                {
                    return _strTagNanme;
                }
            }
        }
        public delegate void ChangeTagNameEventHandler(object sender, ChangeTagNameEventArgs e);

        private void textBox_Name_Leave(object sender, EventArgs e)
        {
            if (bRenameEvent == false)
            {
                KeyEventArgs EvtKey = new KeyEventArgs(Keys.Escape);
                textBox_Name_KeyDown(this, EvtKey);
            }
        }

        private void UserControl_HistoryTag_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyVALUE = e.KeyCode;
            if ((keyVALUE == Keys.Left) || (keyVALUE == Keys.Up) || (keyVALUE == Keys.Right) || (keyVALUE == Keys.Down))
            {
                e.IsInputKey = true;
            }

        }
    }
}
