/*
 * Registers three commands, and each one asks acMain.LicenseGranted first. LicenseGranted prints
 * why it refuses, and the tool starts only when it returns true.
 */
using Autodesk.AutoCAD.Runtime;

namespace QuaroZo
{
    /// <summary>
    /// The tool's commands; each runs only behind the licence gate.
    /// </summary>
    public class Commands
    {
        [CommandMethod("SFEX")]
        public static void SFEX()
        {
            if (acMain.acMain.LicenseGranted())
                Tool.RunTool(false, false);
        }

        [CommandMethod("SFEXBATCH")]
        public static void SFEXBATCH()
        {
            if (acMain.acMain.LicenseGranted())
                BatchTool.RunToolBatchExport();
        }

        /// <summary>
        /// The Session flag runs this command in the application context, which opening and
        /// switching documents needs.
        /// </summary>
        [CommandMethod("SFBATCHOPEN", CommandFlags.Session)]
        public static void SFBATCHOPEN()
        {
            if (acMain.acMain.LicenseGranted())
                BatchTool.RunToolBatchReallyOpenDocument(true);
        }
    }
}
