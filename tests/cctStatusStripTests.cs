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

        /// <summary>
        /// Client info: Windows NT releases newer than Windows 7 get their names
        /// </summary>
        [Theory]
        [InlineData(6, 2, 9200, "Windows 8")]
        [InlineData(10, 0, 19045, "Windows 10")]
        [InlineData(10, 0, 22631, "Windows 11")]
        public void OperatingSystemNameNamesNewerWindows(int intMajor, int intMinor, int intBuild, string strExpected)
        {
            // Mono keeps Environment.OSVersion in its static field "os"; it is swapped only around the
            // name lookup, as Mono's Windows Forms itself follows the platform it reports
            System.Reflection.FieldInfo objField = typeof(Environment).GetField("os", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            System.Reflection.MethodInfo objMethod = typeof(cctStatusStrip).GetMethod("mfnc_strOperatingSystemName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            OperatingSystem objSaved = Environment.OSVersion;
            using (cctStatusStrip objStatusStrip = new cctStatusStrip())
            {
                objField.SetValue(null, new OperatingSystem(PlatformID.Win32NT, new Version(intMajor, intMinor, intBuild, 0)));
                try
                {
                    Assert.Equal(strExpected, objMethod.Invoke(objStatusStrip, null));
                }
                finally
                {
                    objField.SetValue(null, objSaved);
                }
            }
        }
    }
}
