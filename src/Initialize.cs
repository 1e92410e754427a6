/*
 * Starts the Windows Forms application by setting visual styles and text rendering, then runs the
 * message loop for a Frm_Main window until it closes.
 */
#region ===== Using Directives ===============================================
using System;
using System.Windows.Forms;
#endregion

namespace Alarme_de_Incendio
{
    #region ===== Initialize =====================================================
    class Initialize
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Frm_Main());
        }
    }
    #endregion
}
