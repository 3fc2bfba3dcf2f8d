using System;
using System.Windows.Forms;

namespace pop_up_killer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FrmAddItem frmAddItem = new FrmAddItem();
            // Nothing shows the window again once it has hidden itself, so hiding it ends the program.
            EventHandler endWhenHidden = delegate
            {
                if (!frmAddItem.Visible)
                {
                    Application.Exit();
                }
            };
            frmAddItem.VisibleChanged += endWhenHidden;
            // Mono raises no VisibleChanged when a minimized form hides itself, as its Resize handler does.
            frmAddItem.Resize += endWhenHidden;
            Application.Run(frmAddItem);
        }
    }
}
