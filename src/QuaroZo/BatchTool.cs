/*
 * Runs a batch over drawing files picked in a folder dialog, tracking progress in a status dialog
 * and writing one log line per file. RunToolBatchExport reads each file into a side database
 * without opening it in the editor. It passes the database through BatchWork to
 * Tool.RunToolExport, can save the drawing back in 2010 format, and finally writes all collected
 * attribute values as one tab-separated table. RunToolBatchReallyOpenDocument instead opens each
 * drawing in the editor and queues a close, optionally preceded by a quick save. Both share the
 * static _LogEntry, which is reset to the file path per drawing, collects error markers and is
 * written once that drawing is done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using frmsExtensions;
using AcObjectExtensions;
using System.Windows.Forms;
using QuaroZo.Properties;
using QuaroZo.ToolMain;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace QuaroZo
{
    class BatchTool : StatusDialogByLisp
    {
        /// <summary>
        /// Holds the log line of the drawing being processed. BatchWork appends to it as well, so
        /// it has to be reset before BatchWork runs for a file and written only after.
        /// </summary>
        internal static string _LogEntry = "";
        internal static Settings _Settings;

        public static void RunToolBatchExport(bool _SAVEDRAWING = false)
        {
            acMain.acMain._myInit();

            //load definitions
            ConfigTemplate _selectedConfig = ConfigTemplate.SelectConfig(mInitialize._ed);
            // Without a chosen configuration the command ends before any dialog or file is
            // touched.
            if (_selectedConfig == null)
            { return; }

            string _SearchedBlockName = _selectedConfig.BlockName;

            _Settings = Settings.Default;

            DirectorySelector FileSelector = new DirectorySelector();
            if (FileSelector.ShowDialog() == DialogResult.OK)
            {
                // The output path is asked for before any drawing is processed, with the active
                // document's name offered as the default.
                string _csvFilePath = StandardDialogs.dtSaveFileDialog(Assembly.GetExecutingAssembly(), StandardFileExtensions.TXTDatei, mInitialize._doc.Name);
                // Keyed by drawing path, then by the key written to the Handle column, then by
                // attribute tag, giving the attribute value.
                Dictionary<string, Dictionary<string, Dictionary<string,string>>> _resultData = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

                // The log goes next to the assembly. Dots and colons are removed from the date and
                // time strings because a colon cannot appear in a Windows file name.
                string _logFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                    + "\\" + mInitialize._ToolName + "_LOG_" + DateTime.Now.ToLongDateString().Replace(".", "") + "_" + DateTime.Now.ToLongTimeString().Replace(":", "") + ".txt";
                using (StreamWriter _logWriter = new StreamWriter(_logFilePath))
                {
                    List<string> _theFiles = FileSelector.DwgFiles;

                    // All files are listed first, and each SD_PerformStep below then advances one
                    // entry in the same order.
                    StatusDialogByLisp.SD_Initialize(mInitialize._ToolName, "Was wird gemacht", "Zeichnungen");
                    foreach (string _file in _theFiles)
                    {
                        StatusDialogByLisp.SD_AddItem(_file);
                    }

                    foreach (string _file in _theFiles)
                    {
                        _LogEntry = _file;                        

                        using (Database _selectedDB = new Database(false, false))
                        {
                            // _savedError marks a drawing that could not be read, so the finally
                            // block does not write it back. _somewhereFailed decides how the
                            // status step is shown.
                            bool _savedError = false;
                            bool _somewhereFailed = false;
                            try
                            {
                                // The share mode depends on whether the drawing will be written
                                // back afterwards.
                                _selectedDB.ReadDwgFile(_file, _SAVEDRAWING ? System.IO.FileShare.ReadWrite : System.IO.FileShare.Read, allowCPConversion: true, password: "");

                                try
                                {
                                    Dictionary<string, Dictionary<string, string>> _blocksInDrawing;
                                    // BatchWork catches its own exceptions, so on failure an empty
                                    // dictionary is still stored for this file. If the same path
                                    // came twice, Add would throw and be logged as [002].
                                    _somewhereFailed = BatchWork(_selectedDB, _file, _SearchedBlockName, out _blocksInDrawing);
                                    _resultData.Add(_file, _blocksInDrawing);
                                }
                                catch (System.Exception other_ex)
                                {
                                    _LogEntry += "\t*ERROR*[002]: " + other_ex.Message;
                                    _somewhereFailed = true;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                _LogEntry += "\t*ERROR*[001]: " + ex.Message;
                                _somewhereFailed = true;
                                // nicht gelesen: nichts zu speichern
                                _savedError = true;
                            }
                            finally
                            {
                                // This runs in finally, so a drawing is still saved when the
                                // export failed with [002], but not when reading failed with
                                // [001].
                                if (_SAVEDRAWING && !_savedError)
                                {
                                    // 2010 Dwg Format
                                    try
                                    {
                                        _selectedDB.SaveAs(_file, DwgVersion.AC1024);
                                    }
                                    catch (System.Exception ex_save)
                                    {
                                        _LogEntry += "\t*ERROR*[003]: " + ex_save.Message;
                                        _somewhereFailed = true;
                                    }

                                    try
                                    {
                                        // CloseInput is called only on this save path, and any
                                        // exception from it is ignored.
                                        _selectedDB.CloseInput(true);
                                    }
                                    catch { }
                                }

                                // Exactly one log line per drawing, with its error markers
                                // appended.
                                _logWriter.WriteLine(_LogEntry);
                            }

                            StatusDialogByLisp.SD_PerformStep(_somewhereFailed);
                        }
                    }

                    StatusDialogByLisp.SD_Close(true);
                    _logWriter.Close();
                }

                // _attBezs is the union of attribute tags in first-seen order, and it grows while
                // the rows are built.
                List<string> _csvLines = new List<string>();
                List<string> _attBezs = new List<string>();

                foreach (KeyValuePair<string, Dictionary<string, Dictionary<string, string>>> _keyDatei in _resultData)
                {
                    // Key 2 and loop
                    foreach (KeyValuePair<string, Dictionary<string, string>> _key2BlockAttribs in _keyDatei.Value)
                    {
                        string _kvpLine = _keyDatei.Key;
                        _kvpLine += "\t'" + _key2BlockAttribs.Key;

                        Dictionary<string, string> _blockAttribs = _key2BlockAttribs.Value;

                        foreach (KeyValuePair<string, string> _kvp in _blockAttribs.Where(k => !_attBezs.Contains(k.Key)).ToList<KeyValuePair<string, string>>())
                        {
                            _attBezs.Add(_kvp.Key);
                        }

                        // Each row gets one cell per tag known so far, and the cell stays empty
                        // when the block lacks that tag. Example: a block with tags X,Y gives
                        // "A\t'h1\t'x\t'y". A later block with Y,Z extends the tags to X,Y,Z and
                        // gives "B\t'h2\t\t'y\t'z". The earlier row simply ends before column Z.
                        foreach (string _attbez in _attBezs)
                        {
                            _kvpLine += "\t";
                            if (_key2BlockAttribs.Value.ContainsKey(_attbez))
                            { _kvpLine += "'" + _key2BlockAttribs.Value[_attbez]; }
                        }

                        _csvLines.Add(_kvpLine);
                    }
                }

                // The header is built after all rows, so it lists every tag met in any drawing.
                string _csvHeader = "Zeichnung\tHandle";
                foreach (string _attbez in _attBezs)
                {
                    _csvHeader += "\t'" + _attbez;
                }

                // Overwrites any existing file and uses the system's default ANSI code page.
                using (StreamWriter _csvWriter = new StreamWriter(_csvFilePath, false, System.Text.Encoding.Default))
                {
                    _csvWriter.WriteLine(_csvHeader);
                    foreach (string _line in _csvLines)
                    {
                        _csvWriter.WriteLine(_line);
                    }
                }
            }
        }

        //helperfunction
        private static bool BatchWork(Database _selectedDB, string _dwgFullPath, string _SearchedBlockName, out Dictionary<string, Dictionary<string, string>> _data)
        {
            // Assigned before the try so the out value is an empty dictionary when the export
            // throws.
            _data = new Dictionary<string, Dictionary<string, string>>();
            bool _hatFehler = false;

            try 
            { _data = Tool.RunToolExport(_selectedDB, _SearchedBlockName); }
            catch (System.Exception ex)
            {
                _LogEntry += "\t*ERROR*[W01]: " + ex.Message;
                _hatFehler = true; 
            }

            // True means the export threw and the error was appended to _LogEntry.
            return _hatFehler;
        }

        public static void RunToolBatchReallyOpenDocument(bool _SAVEDRAWING = false)
        {
            // The command running in the active document at start is used below to tell the newly
            // opened drawing apart.
            string _processCommand = Application.DocumentManager.MdiActiveDocument.CommandInProgress;
            DirectorySelector FileSelector = new DirectorySelector("Zeichnungsverzeichnis wählen", "Zeichnungen die bearbeitet werden sollen:");
            if (FileSelector.ShowDialog() == DialogResult.OK)
            {
                // The log goes into the selected folder, with a backslash added when the path
                // lacks one.
                string _logFilePath = FileSelector.SelectedPath;
                _logFilePath += _logFilePath.EndsWith("\\") ? "" : "\\";
                _logFilePath += mInitialize._ToolName + "_LOG_" + DateTime.Now.ToLongDateString().Replace(".", "") + "_" + DateTime.Now.ToLongTimeString().Replace(":", "") + ".txt";

                StreamWriter _logWriter = new StreamWriter(_logFilePath);
                List<string> _theFiles = FileSelector.DwgFiles;

                StatusDialogByLisp.SD_Initialize(mInitialize._ToolName, "Was wird gemacht", "Zeichnungen");
                foreach (string _file in _theFiles )
                {
                    StatusDialogByLisp.SD_AddItem(_file);
                }

                // eventhandler             
                Application.DocumentManager.DocumentCreated += new DocumentCollectionEventHandler(DocumentManager_DocumentCreated);

                foreach (string _file in _theFiles)
                {
                    bool _somewhereFailed = false;

                    try
                    {
                        #region open and save the drawing
                        _LogEntry = _file;
                        Document _doc = Application.DocumentManager.Open(_file, false, "");

                        // save&close, nur die eben geöffnete Zeichnung
                        if (_doc.CommandInProgress.ToUpper() != _processCommand)
                        {
                            _doc.PushDbmod();

                            // The LISP string is queued to the opened document and runs when
                            // AutoCAD processes its input, not immediately at this line.
                            if (_SAVEDRAWING)
                            { _doc.SendStringToExecute("(Command \"_.QSAVE\" \"_.CLOSE\") ", false, true, true); }
                            else
                            { _doc.SendStringToExecute("(Command \"_.CLOSE\") ", false, true, true); }
                            
                        }

                        #endregion
                    }
                    catch (System.Exception ex)
                    {
                        _LogEntry += "\t*ERROR*[001]: " + ex.Message;
                        _somewhereFailed = true;
                    }

                    _logWriter.WriteLine(_LogEntry);

                    StatusDialogByLisp.SD_PerformStep(_somewhereFailed);
                }

                // unregister eventhandler
                Application.DocumentManager.DocumentCreated -= new DocumentCollectionEventHandler(DocumentManager_DocumentCreated);

                StatusDialogByLisp.SD_Close(true);
                _logWriter.Close(); _logWriter.Dispose();
            }
        }

        private static void DocumentManager_DocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            // Datenbank des geöffneten Dokuments abrufen
            e.Document.TryGetDatabase();
        }
    }
}
