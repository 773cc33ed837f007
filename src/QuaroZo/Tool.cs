/*
 * Exports the attribute values of every reference to one chosen block definition into a
 * tab-separated text file. RunTool initialises the shared drawing context and asks for a
 * configuration. It calls RunToolExport with the configured block name, then turns the returned
 * handle-to-attributes map into rows plus a header. The assembly attribute registers Tool as the
 * AutoCAD extension application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using System.Data.Odbc;
using System.Data;
using System.IO;
using System.Reflection;
using acMain;
using frmsExtensions;
using QuaroZo.ToolMain;
using QuaroZo.Properties;
using AcObjectExtensions;

[assembly: ExtensionApplication(typeof(QuaroZo.Tool))]

namespace QuaroZo
{
    class Tool : acMain.acMain
    {
        #region Felder und Objekte
        internal static Settings _Settings;
        #endregion

        public static void RunTool(bool _ExportToAutoCAD, bool _Batch)
        {
            //Tool ausführen
            _Settings = Settings.Default;
            acMain.acMain._myInit();
            // A null configuration means nothing was chosen, so the export stops before any file
            // dialog appears.
            var _cfg = ConfigTemplate.SelectConfig(mInitialize._ed);
            if (_cfg == null)
                return;

            Dictionary<string, Dictionary<string, string>> _MapResult = RunToolExport(mInitialize._db, _cfg.BlockName);

            #region Ausgabe der exportierten Daten
            //Ausgabe in CSV-Datei
            string _tmpExport = StandardDialogs.dtSaveFileDialog(Assembly.GetExecutingAssembly(), StandardFileExtensions.TXTDatei, mInitialize._doc.Name);

            //Zeilenweise gefüllte Blockattribute auslesen
            List<string> _SFExRows = new List<string>();
            // Collects attribute names in first-seen order across all rows, and each name's index
            // is its column position.
            List<string> _attBezs = new List<string>();
            foreach (KeyValuePair<string, Dictionary<string, string>> _SFExRow in _MapResult)
            {
                string _SFExRowString = mInitialize._doc.Name;
                _SFExRowString += "\t'" + _SFExRow.Key;
                Dictionary<string, string> _att = _SFExRow.Value;
                // Only unseen names are appended, so earlier rows keep their column positions.
                // Example: row 1 has A,B and row 2 has B,C; row 2 becomes doc, 'h2, empty, 'B, 'C.
                // Row 1 keeps only two attribute columns because it was built before C was known.
                foreach (KeyValuePair<string, string> _SFExRowAtt in _att.Where(k => !_attBezs.Contains(k.Key)).ToList())
                {
                    _attBezs.Add(_SFExRowAtt.Key);
                }
                foreach (string _bez in _attBezs)
                {
                    _SFExRowString += "\t";
                    // A missing attribute still gets its tab, which leaves an empty cell so later
                    // columns stay aligned.
                    if (_SFExRow.Value.ContainsKey(_bez))
                        _SFExRowString += "'" + _SFExRow.Value[_bez];
                }
                _SFExRows.Add(_SFExRowString);
            }

            //CSV-Spalten vorbereiten
            string _SFExCols = "Zeichnung\tHandle";
            // The header is built after all rows, so it lists every collected name, including
            // names first seen in later rows.
            foreach (string _bez in _attBezs)
            {
                _SFExCols += "\t'" + _bez;
            }

            //CSV anlegen
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(_tmpExport, false, System.Text.Encoding.Default))
            {
                // The target file is overwritten rather than appended, and it is written in the
                // system default ANSI encoding.
                sw.WriteLine(_SFExCols);
                foreach (string _exRow in _SFExRows)
                {
                    sw.WriteLine(_exRow);
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns a map from each reference's handle string to its attribute map. The map is empty
        /// if no block definition matches the name or if the definition has no references.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> RunToolExport(Database _db, string _SearchedBlockName)
        {
            _Settings = Settings.Default;
            Dictionary<string, Dictionary<string, string>> _MapResult = new Dictionary<string, Dictionary<string, string>>();
            using (Transaction tr = _db.TransactionManager.StartTransaction())
            {
                //die Block(referenz) des Blocknamens ermitteln
                ObjectIdCollection _BlockReferencies = new ObjectIdCollection();

                using (BlockTable bt = (BlockTable)tr.GetObject(_db.BlockTableId, OpenMode.ForRead))
                {
                    foreach (ObjectId temp in bt)
                    {
                        using (BlockTableRecord btr = (BlockTableRecord)tr.GetObject(temp, OpenMode.ForRead))
                        {
                            // Names are compared after ToUpper, so the configured name does not
                            // need to match the stored case.
                            if (btr.Name.ToUpper() == _SearchedBlockName.ToUpper())
                                _BlockReferencies = btr.dtGetBlockreferencies(tr, true);
                        }
                    }
                }

                //ermitteln aller Attribute des gesuchten Blocknamens
                foreach (ObjectId temp in _BlockReferencies)
                {
                    using (BlockReference _BlockReference = (BlockReference)tr.GetObject(temp, OpenMode.ForRead))
                    {
                        // Dictionary.Add throws on a repeated key, so this relies on each handle
                        // being unique within the database.
                        _MapResult.Add(temp.dtToHandleString(), _BlockReference.dtGetAttributes(tr));
                    }
                }

                tr.Dispose();
            }
            return _MapResult;
        }
    }
}
