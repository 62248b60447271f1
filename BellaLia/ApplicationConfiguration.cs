using System.Windows.Forms;

namespace BellaLia
{
    static class ApplicationConfiguration
    {
        /// <summary>
        /// Initialize the WinForms app hosting model (Application.Run, ApplicationContext, etc.)
        /// </summary>
        public static void Initialize()
        {
            // Standard WinForms bootstrap
            Application.EnableVisualStyles();
            // These calls must run before any window is created; later calls throw or have no
            // effect.
            Application.SetCompatibleTextRenderingDefault(false);

            Application.SetHighDpiMode(HighDpiMode.SystemAware);
        }
    }
}
