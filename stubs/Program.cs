// Stand-in for the CAD program (not the real host): `acad.exe PLUGIN.dll [DRAWING]` opens DRAWING
// (or an empty drawing), loads the plug-in and calls its Initialize, runs the Windows Forms message
// loop, and runs each typed command name on the UI thread. End of input calls Terminate and quits.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Forms = System.Windows.Forms;

namespace Autodesk.AutoCAD
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // die Befehlszeile der CAD-Anwendung ist Unicode
            Console.OutputEncoding = Console.InputEncoding = new UTF8Encoding(false);
            Application.DocumentManager.Open(args.Length > 1 ? args[1] : null, false, "");
            Assembly _plugin = Assembly.LoadFrom(args[0]);
            // Abhängigkeiten des Plug-ins aus seinem Ordner, gleich welcher Version
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string _file = Path.Combine(Path.GetDirectoryName(_plugin.Location), new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(_file) ? Assembly.LoadFrom(_file) : null;
            };
            IExtensionApplication _app = (IExtensionApplication)Activator.CreateInstance(
                _plugin.GetCustomAttribute<ExtensionApplicationAttribute>().Type);
            _app.Initialize();

            Forms.Control _ui = new Forms.Control();
            _ui.CreateControl();
            new Thread(() =>
            {
                string _line;
                while ((_line = Console.ReadLine()) != null)
                    _ui.Invoke((Action)(() => RunCommand(_plugin, _line.Trim())));
                _ui.Invoke((Action)(() => { _app.Terminate(); Forms.Application.ExitThread(); }));
            }) { IsBackground = true }.Start();
            Forms.Application.Run();
        }

        /// <summary>Runs the plug-in's [CommandMethod] of that name, as the CAD program does.</summary>
        private static void RunCommand(Assembly plugin, string name)
        {
            if (name == "")
                return;
            MethodInfo _method = plugin.GetTypes().SelectMany(t => t.GetMethods())
                .FirstOrDefault(m => m.GetCustomAttribute<CommandMethodAttribute>()?.GlobalName.ToUpper() == name.ToUpper());
            if (_method == null)
            {
                Console.WriteLine("\nUnknown command \"" + name.ToUpper() + "\".  Press F1 for help.");
                return;
            }
            Document _doc = Application.DocumentManager.MdiActiveDocument;
            _doc.CommandInProgress = name.ToUpper();
            try
            {
                _method.Invoke(_method.IsStatic ? null : Activator.CreateInstance(_method.DeclaringType), null);
            }
            catch (TargetInvocationException ex)
            {
                Console.WriteLine("\n" + ex.InnerException);
            }
            finally
            {
                _doc.CommandInProgress = "";
            }
        }
    }
}
