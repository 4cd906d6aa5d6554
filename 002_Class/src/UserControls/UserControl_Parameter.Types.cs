/*
 * Holds shared parts of the parameter panel class: a fixed list of seven panel names (torque,
 * angle, snug point, RPM, storage full, support features, others), the delegate signature for its
 * button-click notifications, and a private enum naming the six maximum/minimum text boxes for
 * torque, no-load angle and after-snug angle.
 */
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Configuring the parameter-related panel //
    /// </summary>
    public partial class UserControl_Parameter : UserControl
    {
        #region // About panel settings //
        private static readonly string[] ArrayPanelName = new string[] { "Torque", "Angle", "SnugPoint", "RPM", "StorageFull", "SupportFeatures", "Others" };
        #endregion

        #region // User definition delegate //
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        #endregion

        /// <summary>
        /// Set of parameter objects 
        /// </summary>
        private enum TEMP_SET_OF_TEXTBOX
        {
            textBox_TorqueMax, textBox_TorqueMin, textBox_AngleNoLoadMax, textBox_AngleNoLoadMin, textBox_AngleAfterSnugMax, textBox_AngleAfterSnugMin
        }
    }
}
