// Stand-in for the CAD program's document API (not the real host): only the members QuaroZo calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentCollectionEventArgs : EventArgs
    {
        internal DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    public class DocumentCollection : IEnumerable
    {
        private readonly List<Document> _documents = new List<Document>();

        public Document MdiActiveDocument { get; private set; }
        public event DocumentCollectionEventHandler DocumentCreated;

        /// <summary>Reads the drawing into a new active document; no file name gives an empty drawing.</summary>
        public Document Open(string fileName, bool forReadOnly, string password)
        {
            Database _db = new Database(fileName == null, false);
            if (fileName != null)
                _db.ReadDwgFile(fileName, FileShare.ReadWrite, true, password);
            Document _doc = new Document(fileName ?? "Drawing1.dwg", _db);
            _documents.Add(_doc);
            MdiActiveDocument = _doc;
            DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs(_doc));
            return _doc;
        }

        internal void Close(Document document)
        {
            _documents.Remove(document);
            MdiActiveDocument = _documents.LastOrDefault();
        }

        // Kopie der Liste, damit ein CLOSE während der Schleife nicht stört
        public IEnumerator GetEnumerator() => _documents.ToList().GetEnumerator();
    }

    public class Document
    {
        internal Document(string name, Database database) { Name = name; Database = database; }

        public string Name { get; }
        public Database Database { get; }
        public Editor Editor { get; } = new Editor();
        /// <summary>Set by the host to the running command's name in upper case, else empty.</summary>
        public string CommandInProgress { get; set; } = "";

        public void PushDbmod() { }

        /// <summary>Runs at once the two commands that QuaroZo sends: _.QSAVE and _.CLOSE.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            if (command.Contains("_.QSAVE"))
                Database.SaveAs(Name, DwgVersion.AC1024);
            if (command.Contains("_.CLOSE"))
                Application.DocumentManager.Close(this);
        }
    }
}
