/*
 * Builds a status strip that, when constructed, collects the machine's host name, login user,
 * domain, first resolved IP address and an operating system description, and shows them as text
 * items. The constructor gathers the network and user values first, then calls
 * mfnc_strOperatingSystemName, which turns Environment.OSVersion into a display name with any
 * service pack appended. All values are read once in the constructor and kept in private fields
 * behind read-only properties, so the strip does not track later changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvaVex.CustomControl
{
    [ToolboxBitmap("cctStatusStrip.bmp")]
    public class cctStatusStrip : StatusStrip
    {
        /// <summary>
        /// Local Host Name(PC Name)
        /// </summary>
        /// <returns>string</returns>
        private string m_strLocalHostName;
        /// <summary>
        /// Assigned only in the constructor, like the other four read-only properties below, so it
        /// reflects the machine as it was when the strip was created.
        /// </summary>
        public string LocalHostName
        {
            get { return m_strLocalHostName; }
        }

        /// <summary>
        /// Login User Name
        /// </summary>
        /// <returns>string</returns>
        private string m_strLoginUserName;
        public string LoginUserName
        {
            get { return m_strLoginUserName; }
        }

        /// <summary>
        /// Login Domain Name
        /// </summary>
        /// <returns>string</returns>
        private string m_strDomainName;
        public string DomainName
        {
            get { return m_strDomainName; }
        }

        /// <summary>
        /// IP Address
        /// </summary>
        /// <returns>string</returns>
        private string m_strIpAddress;
        public string IpAddress
        {
            get { return m_strIpAddress; }
        }

        /// <summary>
        /// Operating System Name
        /// </summary>
        /// <returns>string</returns>
        private string m_strOperatingSystemName;
        public string OperatingSystemName
        {
            get { return m_strOperatingSystemName; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public cctStatusStrip()
        {
            m_strLocalHostName = "";
            m_strLoginUserName = "";
            m_strDomainName = "";
            m_strIpAddress = "";
            m_strOperatingSystemName = "";

            System.Net.NetworkInformation.IPGlobalProperties objIPGlobalProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            string strLocalHostName = System.Net.Dns.GetHostName();
            // Takes the first entry of the resolved address list, so which address is shown
            // depends on the order the resolver returns.
            System.Net.IPAddress objIPAddress = System.Net.Dns.Resolve(strLocalHostName).AddressList[0];

            // The displayed host name comes from IPGlobalProperties; the Dns host name read above
            // is used only to resolve the IP address.
            m_strLocalHostName = objIPGlobalProperties.HostName.Trim();
            m_strLoginUserName = System.Windows.Forms.SystemInformation.UserName.Trim();
            m_strDomainName = objIPGlobalProperties.DomainName.Trim();
            m_strIpAddress = objIPAddress.ToString().Trim();
            m_strOperatingSystemName = mfnc_strOperatingSystemName();

            // Client ID 作成
            string strClientID = m_strLocalHostName;
            if (m_strDomainName.Length > 0) { strClientID = strClientID + "@" + m_strDomainName; }
            strClientID = strClientID + " ( " + m_strIpAddress + " )";

            // StatusStrip Label の設定
            this.Items.Add("OS：" + m_strOperatingSystemName);
            // Each Items.Add call adds one item, so the separators are items of their own and the
            // call order fixes the left-to-right layout: OS, separator, PC, separator, USER.
            this.Items.Add(" / ");
            this.Items.Add("PC：" + strClientID);
            this.Items.Add(" / ");
            this.Items.Add("USER：" + m_strLoginUserName);
        }

        /// <summary>
        /// Operating System Name 作成
        /// </summary>
        private string mfnc_strOperatingSystemName()
        {
            System.OperatingSystem objOperatingSystem;
            string strOperatingSystemName = "";
            // Read before the try block, so an exception here escapes the method instead of being
            // caught below.
            string strServicePackName = System.Environment.OSVersion.ServicePack.Trim();

            objOperatingSystem = System.Environment.OSVersion;
            try
            {
                switch (objOperatingSystem.Platform)
                {
                    case System.PlatformID.Win32NT:
                        // 5.0 to 5.2, 6.0 to 6.3 and 10.0 have names; any other NT version leaves the
                        // name empty. Windows 11 is 10.0 from build 22000.
                        switch (objOperatingSystem.Version.Major)
                        {
                            case 5:
                                switch (objOperatingSystem.Version.Minor)
                                {
                                    case 0: strOperatingSystemName = "Windows 2000"; break;
                                    case 1: strOperatingSystemName = "Windows XP"; break;
                                    case 2: strOperatingSystemName = "Windows Server 2003"; break;
                                }
                                break;
                            case 6:
                                switch (objOperatingSystem.Version.Minor)
                                {
                                    case 0: strOperatingSystemName = "Windows Vista"; break;
                                    case 1: strOperatingSystemName = "Windows 7"; break;
                                    case 2: strOperatingSystemName = "Windows 8"; break;
                                    case 3: strOperatingSystemName = "Windows 8.1"; break;
                                }
                                break;
                            case 10:
                                // For example, version 10.0.19045 gives "Windows 10" and
                                // 10.0.22631 gives "Windows 11".
                                strOperatingSystemName = (objOperatingSystem.Version.Build >= 22000) ? "Windows 11" : "Windows 10";
                                break;
                        }
                        break;
                    case System.PlatformID.Win32S: strOperatingSystemName = "Win32s"; break;
                    case System.PlatformID.WinCE: strOperatingSystemName = "Windows CE"; break;
                    case System.PlatformID.Unix: strOperatingSystemName = "Unix"; break;
                    case System.PlatformID.Xbox: strOperatingSystemName = "Xbox 360"; break;
                    case System.PlatformID.MacOSX: strOperatingSystemName = "Macintosh"; break;
                    // Any platform value not listed above gets this fixed fallback label.
                    default: strOperatingSystemName = "（不明）"; break;
                }
                // Service Pack を付け加えます
                if (strServicePackName.Length > 0)
                {
                    // For example, "Windows 7" with service pack "Service Pack 1" gives "Windows 7
                    // Service Pack 1". An NT version with no mapped name gives the service pack
                    // text after a leading space.
                    strOperatingSystemName = strOperatingSystemName + " " + strServicePackName;
                }
            }
            catch (Exception)
            {
            }
            // If anything in the try block throws, the method returns whatever name had been
            // assigned by then, which may be the empty string.
            return strOperatingSystemName;
        }
    }
}
