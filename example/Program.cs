/*
 * Shows a bare form carrying a cctStatusStrip, writes the strip's five client-information
 * properties to the console, and then hands control to the form's message loop.
 */
using System;
using System.Windows.Forms;
using ZenvaVex.CustomControl;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// cctStatusStrip を Form に配置します
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form objForm = new Form();
            objForm.Text = "cctStatusStrip";
            objForm.Width = 800;

            cctStatusStrip objStatusStrip = new cctStatusStrip();
            objForm.Controls.Add(objStatusStrip);

            Console.WriteLine("LocalHostName: " + objStatusStrip.LocalHostName);
            Console.WriteLine("LoginUserName: " + objStatusStrip.LoginUserName);
            Console.WriteLine("DomainName: " + objStatusStrip.DomainName);
            Console.WriteLine("IpAddress: " + objStatusStrip.IpAddress);
            Console.WriteLine("OperatingSystemName: " + objStatusStrip.OperatingSystemName);

            // Application.Run blocks until the form closes, so the console lines above appear
            // before the window shows.
            Application.Run(objForm);
        }
    }
}
