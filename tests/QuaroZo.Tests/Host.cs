using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using frmsExtensions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaroZo.Tests
{
    /// <summary>
    /// What the tests need of the host stand-in: drawings, the command line and dialog answers.
    /// </summary>
    static class Host
    {
        public static string NewFolder()
        {
            string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            return _folder;
        }

        /// <summary>A drawing in the stand-in's text format, one reference a line.</summary>
        public static string Drawing(string _folder, string _name, params string[] _references)
        {
            string _file = Path.Combine(_folder, _name);
            File.WriteAllLines(_file, new[] { "AC1021" }.Concat(_references));
            return _file;
        }

        public static Document Open(string _file) => Application.DocumentManager.Open(_file, false, "");

        /// <summary>Runs the action with the typed input on the command line; returns what it wrote.</summary>
        public static string Run(Action _action, string _input = "")
        {
            TextWriter _out = Console.Out;
            TextReader _in = Console.In;
            StringWriter _written = new StringWriter();
            Console.SetOut(_written);
            Console.SetIn(new StringReader(_input));
            try { _action(); }
            finally { Console.SetOut(_out); Console.SetIn(_in); }
            return _written.ToString();
        }

        /// <summary>
        /// Answers each dialog as a user would: the folder selector gets the folder, and every
        /// dialog is accepted as proposed.
        /// </summary>
        public static IDisposable AnswerDialogs(string _folder)
        {
            Timer _timer = new Timer { Interval = 200 };
            _timer.Tick += (s, e) =>
            {
                foreach (Form _form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.AcceptButton != null).ToList())
                {
                    if (_form is DirectorySelector)
                        ((DirectorySelector)_form).SelectedPath = _folder;
                    _form.AcceptButton.PerformClick();
                }
            };
            _timer.Start();
            return _timer;
        }
    }
}
