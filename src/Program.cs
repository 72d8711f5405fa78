using System;
using System.Windows.Forms;
namespace MasterControlPanel_v2._0
{
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMasterControlPanel());
        }
    }
}
