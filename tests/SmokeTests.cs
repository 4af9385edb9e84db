using Rhino;
using System.Windows.Forms;
using Xunit;

namespace LorsaVio.Tests
{
    public class SmokeTests : PlugInTest
    {
        [SqliteFact]
        public void ChangeDirChecksAft()
        {
            Ui.Run(() =>
            {
                var panel = OpenPanel();
                RhinoApp.RunScript("ncChangeDir", false);
                Assert.True(Get<CheckBox>(panel, "cbAft").Checked);
            });
        }
    }
}
