using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenvaVex.CustomControl.Tests
{
    public class cctStatusStripTests
    {
        /// <summary>
        /// Status bar: the form shows the five labels, built from the properties, at its bottom
        /// </summary>
        [Fact]
        public void FormShowsTheFiveLabelsAtItsBottom()
        {
            using (Form objForm = new Form())
            {
                cctStatusStrip objStatusStrip = new cctStatusStrip();
                objForm.Controls.Add(objStatusStrip);

                // The "@domain" part is there exactly when DomainName is not empty
                string strClientID = objStatusStrip.LocalHostName;
                if (objStatusStrip.DomainName.Length > 0) { strClientID = strClientID + "@" + objStatusStrip.DomainName; }
                strClientID = strClientID + " ( " + objStatusStrip.IpAddress + " )";

                Assert.Equal(DockStyle.Bottom, objStatusStrip.Dock);
                Assert.Equal(new[] {
                    "OS：" + objStatusStrip.OperatingSystemName,
                    " / ",
                    "PC：" + strClientID,
                    " / ",
                    "USER：" + objStatusStrip.LoginUserName
                }, objStatusStrip.Items.Cast<ToolStripItem>().Select(objItem => objItem.Text));
            }
        }

        /// <summary>
        /// Client info: the five properties agree with the machine
        /// </summary>
        [Fact]
        public void PropertiesAgreeWithTheMachine()
        {
            using (cctStatusStrip objStatusStrip = new cctStatusStrip())
            {
                string strHostName = System.Net.Dns.GetHostName();

                Assert.Equal(strHostName, objStatusStrip.LocalHostName);
                Assert.Equal(Environment.UserName, objStatusStrip.LoginUserName);
                Assert.Equal(System.IO.File.ReadAllText("/proc/sys/kernel/domainname").Trim(), objStatusStrip.DomainName);
                Assert.Contains(objStatusStrip.IpAddress, System.Net.Dns.GetHostAddresses(strHostName).Select(objIPAddress => objIPAddress.ToString()));
                Assert.Equal("Unix", objStatusStrip.OperatingSystemName);
            }
        }
    }
}
