using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.EditorInput;
using QuaroZo.Resources;

namespace QuaroZo
{
    /// <summary>
    /// One export configuration: a name and the block whose attributes are exported. The
    /// configurations are read from ConfigTemplates.txt beside the DLL, one "name TAB block" a line.
    /// </summary>
    class ConfigTemplate
    {
        public string Name;
        public string BlockName;

        /// <summary>
        /// Asks for a configuration by name on the command line. Returns null when the answer is
        /// empty, unknown or cancelled.
        /// </summary>
        public static ConfigTemplate SelectConfig(Editor _ed)
        {
            ConfigTemplate[] _configs = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ConfigTemplates.txt"))
                .Where(l => l.Contains("\t")).Select(l => l.Split('\t'))
                .Select(f => new ConfigTemplate { Name = f[0], BlockName = f[1] }).ToArray();

            PromptResult _res = _ed.GetString(new PromptStringOptions("\n" + Res.SelectConfig + " [" + string.Join("/", _configs.Select(c => c.Name)) + "]: "));
            if (_res.Status != PromptStatus.OK)
                return null;
            return _configs.FirstOrDefault(c => c.Name.ToUpper() == _res.StringResult.Trim().ToUpper());
        }
    }
}
