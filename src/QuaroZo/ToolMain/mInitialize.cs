using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using QuaroZo.Resources;

namespace QuaroZo.ToolMain
{
    /// <summary>
    /// The tool's shared state: its name and commands, the active document and the licence result.
    /// </summary>
    internal static class mInitialize
    {
        internal const string _ToolName = "QuaroZo";

        internal static Document _doc;
        internal static Database _db;
        internal static Editor _ed;

        internal static bool _LizenzInProgress = false;
        internal static bool _LizenzOK = false;

        /// <summary>
        /// The commands with their descriptions in the current language.
        /// </summary>
        internal static List<CommandInfo> _Commands
        {
            get
            {
                return new List<CommandInfo>
                {
                    new CommandInfo("SFEX", Res.SFEX, false),
                    new CommandInfo("SFEXBATCH", Res.SFEXBATCH, false),
                    new CommandInfo("SFBATCHOPEN", Res.SFBATCHOPEN, false)
                };
            }
        }
    }
}
