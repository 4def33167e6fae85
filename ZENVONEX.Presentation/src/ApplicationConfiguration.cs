/*
 * net48 has no generated ApplicationConfiguration; this one does the two calls Program needs
 * before the first form is made.
 */
namespace ZENVONEX.Presentation
{
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
