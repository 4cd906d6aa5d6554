// TEMPORARY SCAFFOLD (issue 3 replaces it) – never land this file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace SYNETIX
{
    public class Form_MessageDialog : Form
    {
        public Form_MessageDialog(string caption, string message, string button) { }
        public Form_MessageDialog(string caption, string message, string btnOk, Icon icon, string btnCancel, bool b) { }
        public Form_MessageDialog(string caption, string message, string btnLeft, string btnRight, bool b, Icon icon) { }
        public Form_MessageDialog(string caption, string message, string btnLeft, string btnRight, bool b, Icon icon, string item, string note) { }
        public Form_MessageDialog(string caption, string message, string btnNo, string btnYes, bool b1, bool b2, bool b3) { }
        public void ChangeEnableYESbtn(bool b) { }
    }
    public class Form_ComInProcess : Form
    {
        public Form_ComInProcess(string message) { }
    }
    public class Form_AddPreset : Form
    {
        public const string BUTTON_ADD = "Add";
        public struct PresetData { public string btn; public string name; public string comment; }
        public Form_AddPreset() { }
        public Form_AddPreset(string modelType) { }
        public PresetData PresetValue { get { return new PresetData(); } }
    }
    public class Form_ConfirmParam : Form
    {
        public Form_ConfirmParam(ParameterInfo toolParam, ParameterInfo editedParam) { }
        public void ForcedClose() { }
    }
    public class Form_SelectTool : Form
    {
        public Form_SelectTool(ScrewDriverManagement mgr) { }
        public List<ToolInformation> ToolInformation { get { return null; } }
        public List<ToolInformation> HiddenToolInformation { get { return null; } }
        public void UpdateConnectionStatus(string serialNo, bool connected) { }
    }
}
