// TEMPORARY SCAFFOLD (issue 4 replaces it) – never land this file.
using System.Windows.Forms;
namespace SYNETIX
{
    public class Form_FirmwareUpdate : Form
    {
        public Form_FirmwareUpdate(ToolInformation tool, ScrewDriverManagement mgr, string lastFwFilePath) { }
        public string strbackPath { get { return null; } }
    }
    public class Form_EventLog : Form { public Form_EventLog(ToolInformation t, ScrewDriverManagement m) { } }
    public class Form_Statistics : Form { public Form_Statistics(ToolInformation t, ScrewDriverManagement m) { } }
    public class Form_WirelessStatus : Form { public Form_WirelessStatus(ToolInformation t, ScrewDriverManagement m) { } }
    public class Form_DebugLog : Form { public Form_DebugLog(ToolInformation t, ScrewDriverManagement m) { } }
}
