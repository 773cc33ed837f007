using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using QuaroZo.Lizenz;
using QuaroZo.Properties;
using QuaroZo.Resources;
using QuaroZo.ToolMain;
using Xunit;
using static QuaroZo.Tests.Host;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace QuaroZo.Tests
{
    public class JobTests
    {
        static readonly string _bin = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// One reference per line: handle, block name, then attributes as NAME=VALUE, separated by
        /// tabs. The first two names differ only in case and are both exported, while Pfeil never
        /// is.
        /// </summary>
        static readonly string[] _plan = { "2F\tSchriftfeld\tTITEL=EG\tNR=1", "30\tSCHRIFTFELD\tTITEL=OG", "3A\tPfeil\tRICHTUNG=N" };

        static string StartHost(string _lang)
        {
            ProcessStartInfo _start = new ProcessStartInfo("mono", "acad.exe QuaroZo.dll")
            {
                WorkingDirectory = _bin, UseShellExecute = false, RedirectStandardInput = true,
                RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8
            };
            // LANG picks the host language: C.UTF-8 is expected to give English and de_DE.UTF-8
            // German.
            _start.EnvironmentVariables["LANG"] = _lang;
            using (Process _host = Process.Start(_start))
            {
                _host.StandardInput.Close();
                return _host.StandardOutput.ReadToEnd();
            }
        }

        [Fact]
        public void Load_WritesOneMessageACommandInTheHostsLanguage()
        {
            string _english = StartHost("C.UTF-8");
            Assert.Contains("-> Export the attributes of a block from the current drawing: \"SFEX\"", _english);
            Assert.Contains("-> Export the attributes of a block from a folder of drawings: \"SFEXBATCH\"", _english);
            Assert.Contains("-> Open and save the drawings of a folder: \"SFBATCHOPEN\"", _english);
            Assert.Contains("-> Zeichnungen eines Ordners öffnen und speichern: \"SFBATCHOPEN\"", StartHost("de_DE.UTF-8"));
        }

        [Fact]
        public void Licence_StandInRefuses_NothingListeningRefuses_AndTheCommandsRefuse()
        {
            ProcessStartInfo _start = new ProcessStartInfo("python3", "licence_service.py 0")
            { WorkingDirectory = _bin, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process _service = Process.Start(_start))
            {
                // The port is taken from the last word of the first line the service prints.
                string _port = _service.StandardOutput.ReadLine().Split(' ').Last();
                Settings.Default["ServiceAddress"] = "http://127.0.0.1:" + _port + "/ToolService.svc";
                acMain.acMain.DoLicenseHandling();
                _service.Kill();
                // The next line the service printed is the request it received, which shows the
                // check reached it and was refused.
                Assert.Equal("request: isExecutable", _service.StandardOutput.ReadLine());
                Assert.False(mInitialize._LizenzOK);
            }
            // The service has been killed, so nothing is listening, and the licence still counts
            // as refused.
            acMain.acMain.DoLicenseHandling();
            Assert.False(mInitialize._LizenzOK);

            Open(Drawing(NewFolder(), "Plan.dwg", _plan));
            string _answer = Run(Commands.SFEX, "Schriftfeld\n");
            Assert.Contains(CommonRes.LicenseDenied, _answer);
            // The command stops before prompting for a configuration: the denial appears, but the
            // SelectConfig prompt does not.
            Assert.DoesNotContain(Res.SelectConfig, _answer);
            mInitialize._LizenzInProgress = true;
            // The flag is reset in finally so later tests never start with a licence check still
            // in progress.
            try { Assert.Contains(CommonRes.LicenseInProgress, Run(Commands.SFBATCHOPEN)); }
            finally { mInitialize._LizenzInProgress = false; }
        }

        [Fact]
        public void Sfex_SelectConfig_ReturnsTheTypedConfiguration_NullOnAnEmptyAnswer()
        {
            Open(Drawing(NewFolder(), "Plan.dwg"));
            ConfigTemplate _config = null;
            Run(() => _config = ConfigTemplate.SelectConfig(mInitialize._doc.Editor), "schriftfeld\n");
            // A lower-case answer comes back as the upper-case block name.
            Assert.Equal("SCHRIFTFELD", _config.BlockName);
            Run(() => _config = ConfigTemplate.SelectConfig(mInitialize._doc.Editor), "\n");
            Assert.Null(_config);
        }

        [Fact]
        public void Sfex_RunTool_WritesOneRowByHandleAReferenceOfTheBlock_LeavesTheOtherBlockOut()
        {
            string _folder = NewFolder();
            string _dwg = Drawing(_folder, "Plan.dwg", _plan);
            Open(_dwg);
            // No folder selector is expected here, and every other dialog is accepted as proposed.
            using (AnswerDialogs(null))
                Run(() => Tool.RunTool(false, false), "Schriftfeld\n");
            // The export lands beside the drawing, named after it. Each value gets a leading
            // apostrophe, and the reference with handle 30 has no NR, so its last cell stays
            // empty.
            Assert.Equal(new[] { "Zeichnung\tHandle\t'TITEL\t'NR", _dwg + "\t'2F\t'EG\t'1", _dwg + "\t'30\t'OG\t" },
                File.ReadAllLines(Path.Combine(_folder, "Plan.txt")));
        }

        [Fact]
        public void BatchExport_WritesAllGoodDrawings_LogsTheBrokenOne()
        {
            string _folder = NewFolder();
            string _a = Drawing(_folder, "a.dwg", _plan[0]);
            string _b = Drawing(_folder, "b.dwg", _plan[1], _plan[2]);
            File.WriteAllText(Path.Combine(_folder, "c.dwg"), "kein Zeichnungsformat");
            string _active = NewFolder();
            Open(Drawing(_active, "Plan.dwg"));
            using (AnswerDialogs(_folder))
                Run(() => BatchTool.RunToolBatchExport(), "Schriftfeld\n");

            // The batch export is written beside the active drawing, not into the batch folder.
            Assert.Equal(new[] { "Zeichnung\tHandle\t'TITEL\t'NR", _a + "\t'2F\t'EG\t'1", _b + "\t'30\t'OG\t" },
                File.ReadAllLines(Path.Combine(_active, "Plan.txt")));
            string _log = Directory.GetFiles(_bin, "QuaroZo_LOG_*.txt").OrderBy(File.GetLastWriteTime).Last();
            Assert.Equal(new[] { _a, _b }, File.ReadAllLines(_log).Take(2));
            Assert.StartsWith(Path.Combine(_folder, "c.dwg") + "\t*ERROR*[001]", File.ReadAllLines(_log)[2]);

            // mit Speichern: die unlesbare Zeichnung wird nicht überschrieben
            File.Delete(Path.Combine(_active, "Plan.txt"));
            // The second run passes true to save each drawing; the broken file must keep its
            // content.
            using (AnswerDialogs(_folder))
                Run(() => BatchTool.RunToolBatchExport(true), "Schriftfeld\n");
            Assert.Equal("kein Zeichnungsformat", File.ReadAllText(Path.Combine(_folder, "c.dwg")));
        }

        [Fact]
        public void BatchOpen_SavesAndClosesEachGoodDrawing_LeavesTheOpenOnes()
        {
            string _folder = NewFolder();
            string _a = Drawing(_folder, "a.dwg", _plan[0]);
            string _broken = Path.Combine(_folder, "c.dwg");
            File.WriteAllText(_broken, "kein Zeichnungsformat");
            string _other = Drawing(NewFolder(), "Other.dwg", _plan[1]);
            Open(_other);
            Document _active = Open(Drawing(NewFolder(), "Plan.dwg", _plan));
            Document[] _before = Application.DocumentManager.Cast<Document>().ToArray();
            // The tool is called directly rather than through the command loop, so the command
            // name is set here by hand.
            _active.CommandInProgress = "SFBATCHOPEN";
            using (AnswerDialogs(_folder))
                Run(() => BatchTool.RunToolBatchReallyOpenDocument(true));
            _active.CommandInProgress = "";

            // Saving rewrites the header line as AC1024 and keeps the reference.
            Assert.Equal(new[] { "AC1024", _plan[0] }, File.ReadAllLines(_a));
            Assert.Equal("kein Zeichnungsformat", File.ReadAllText(_broken));
            // Every drawing the batch opened is closed again.
            Assert.Equal(_before, Application.DocumentManager.Cast<Document>());
            // The drawing that was already open is left unsaved.
            Assert.Equal(new[] { "AC1021", _plan[1] }, File.ReadAllLines(_other));
            Assert.Single(Directory.GetFiles(_folder, "QuaroZo_LOG_*.txt"));
        }
    }
}
