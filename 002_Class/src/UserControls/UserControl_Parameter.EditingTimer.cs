/*
 * Polls editing state on each timer tick and raises ButtonClickEvent to listeners with a numeric
 * code, and also stores a combo-box choice and disposes the control's components.
 */
using System;
using System.CodeDom;
using System.Windows.Forms;
namespace SYNETIX
{
    public partial class UserControl_Parameter : UserControl
    {
        //===============================================================
        // Á∑®ÈõÜ‰∏≠Áõ£Ë¶ñ
        private void timer_Editing_Tick(object sender, EventArgs e)
        {
            if (bToolModelChanged == false)
            {
                if ((bEditing == true) && (bEditingBfo == false))
                {
                    // Recording the current state means code 200 is raised on the false-to-true
                    // edge only, not on every later tick while both flags stay true.
                    bEditingBfo = bEditing;
                    // üîµÁ∑®ÈõÜÈñãÂßã
                    CommonDefine.ButtonClickEventArgs args = new CommonDefine.ButtonClickEventArgs(200, -1);
                    ButtonClickEvent(this, args);
                }
            }
            else
            {   // üîµÂ∑•ÂÖ∑ÂÜçÁôªÈå≤
                // The code is the model index offset by 210: index 2 gives 212, and no selection
                // (-1) gives 209.
                int nSel = 210 + comboBox_ModelType.SelectedIndex;
                CommonDefine.ButtonClickEventArgs args = new CommonDefine.ButtonClickEventArgs(nSel, -1);
                ButtonClickEvent(this, args);
                // Cleared after raising, so the next tick goes back to checking for the start of
                // editing.
                bToolModelChanged = false;
            }
        }
        //===============================================================
        // üîµÊé•ÈÅéÁÇπÊ§úÂá∫„É¨„Éô„É´Â§âÊõ¥
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the raw index, which is -1 when nothing is selected.
            _paramEditInfo.SnugPointDetectionLevel = comboBox_SnugPointDetectionLevel.SelectedIndex;    // üî∑
        }
        //===============================================================
        // üü¢„ÇØ„É™„Éº„É≥„Ç¢„ÉÉ„Éó
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
