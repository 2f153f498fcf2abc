// BondHost: the short example that does the client shell's part (the shell itself is not part of this code).
using System;
using System.Windows.Forms;

namespace BondHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            using (var main = new Form { Text = "BondHost", Width = 1280, Height = 800 })
                Application.Run(main);
        }
    }
}
