// BondHost: the short example that does the client shell's part (the shell itself is not part of this code): it fills
// GContext with the stand-ins and shows the menu BondInsView, or with a class name the BizControl.Bond panel of that name.
using System;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Menu.Ins.Bond;

namespace BondHost
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            using (var main = new Form { Text = "BondHost", Width = 1280, Height = 800 })
            {
                Shell.Start(main);
                Control view = args.Length > 0 ? Panels.Create(args[0]) : new BondInsView();
                if (view == null)
                {
                    Console.Error.WriteLine("No panel named " + args[0]);
                    return 1;
                }
                main.Text = "BondHost - " + view.GetType().Name;
                var dialog = view as Form;
                if (dialog != null)
                {
                    // A dialog is shown as its caller shows it: modal over the main window.
                    main.Shown += (s, e) => { dialog.ShowDialog(main); main.Close(); };
                    Application.Run(main);
                    return 0;
                }
                // The shell puts a view into its window once the window is up (a panel hidden by its parent on the way in
                // would see a VisibleChanged before its own Load).
                main.Show();
                view.Dock = DockStyle.Fill;
                main.Controls.Add(view);
                var menu = view as OMenuBase;
                if (menu != null)
                {
                    // The shell refreshes a menu on F5 and closes the plug-in with its window.
                    main.KeyPreview = true;
                    main.KeyDown += (s, e) => { if (e.KeyCode == Keys.F5) menu.RefreshData(); };
                    main.FormClosing += (s, e) => menu.ClosePlugin();
                }
                Application.Run(main);
            }
            return 0;
        }
    }
}
