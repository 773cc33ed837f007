// Stand-in for the CAD program's database API (not the real host). Its drawing file is a plain text
// format of its own, not DWG: a first line with the format version (e.g. AC1021), then one line a
// block reference: handle (hex), block name, then TAG=value pairs, all tab-separated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite }

    public enum DwgVersion { AC1021, AC1024 }

    public struct Handle
    {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() => Value.ToString("X");
    }

    public struct ObjectId
    {
        internal ObjectId(DBObject obj) { Object = obj; }
        internal DBObject Object { get; }
        public Handle Handle => Object.Handle;
    }

    public class ObjectIdCollection : List<ObjectId> { }

    public class AttributeCollection : List<ObjectId> { }

    public class DBObject : IDisposable
    {
        public Handle Handle { get; internal set; }
        public void Dispose() { }
    }

    public class AttributeReference : DBObject
    {
        public string Tag { get; internal set; }
        public string TextString { get; internal set; }
    }

    public class BlockReference : DBObject
    {
        public AttributeCollection AttributeCollection { get; } = new AttributeCollection();
    }

    public class BlockTableRecord : DBObject
    {
        internal readonly ObjectIdCollection References = new ObjectIdCollection();
        public string Name { get; internal set; }

        /// <summary>The stand-in has no nested blocks, so every reference is a direct one.</summary>
        public ObjectIdCollection GetBlockReferenceIds(bool directOnly, bool forceValidity)
        {
            // directOnly and forceValidity are ignored.
            ObjectIdCollection _ids = new ObjectIdCollection();
            _ids.AddRange(References);
            return _ids;
        }
    }

    public class BlockTable : DBObject, IEnumerable<ObjectId>
    {
        // Blocknamen ohne Rücksicht auf Groß-/Kleinschreibung
        internal readonly Dictionary<string, BlockTableRecord> Records = new Dictionary<string, BlockTableRecord>(StringComparer.OrdinalIgnoreCase);
        public IEnumerator<ObjectId> GetEnumerator() => Records.Values.Select(r => new ObjectId(r)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Transaction : IDisposable
    {
        /// <summary>
        /// Returns the object itself and ignores mode, unlike the host, which opens the object in
        /// that mode within the transaction.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode) => id.Object;
        /// <summary>
        /// An empty body, unlike the host, where disposing a transaction that was not committed
        /// aborts it.
        /// </summary>
        public void Dispose() { }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction() => new Transaction();
    }

    public class Database : IDisposable
    {
        private readonly BlockTable _blockTable = new BlockTable();

        /// <summary>
        /// Both arguments are ignored; the host builds default drawing contents when
        /// buildDefaultDrawing is true.
        /// </summary>
        public Database(bool buildDefaultDrawing, bool noDocument) { }

        public ObjectId BlockTableId => new ObjectId(_blockTable);
        public TransactionManager TransactionManager { get; } = new TransactionManager();

        public void ReadDwgFile(string fileName, FileShare mode, bool allowCPConversion, string password)
        {
            string[] _lines = File.ReadAllLines(fileName);
            if (_lines.Length == 0 || !Enum.IsDefined(typeof(DwgVersion), _lines[0]))
                throw new InvalidDataException("not a drawing file: " + fileName);
            foreach (string[] _fields in _lines.Skip(1).Where(l => l != "").Select(l => l.Split('\t')))
            {
                BlockReference _reference = new BlockReference { Handle = new Handle(Convert.ToInt64(_fields[0], 16)) };
                foreach (string _pair in _fields.Skip(2))
                {
                    int _eq = _pair.IndexOf('=');
                    _reference.AttributeCollection.Add(new ObjectId(new AttributeReference { Tag = _pair.Substring(0, _eq), TextString = _pair.Substring(_eq + 1) }));
                }
                BlockTableRecord _record;
                if (!_blockTable.Records.TryGetValue(_fields[1], out _record))
                    _blockTable.Records.Add(_fields[1], _record = new BlockTableRecord { Name = _fields[1] });
                _record.References.Add(new ObjectId(_reference));
            }
        }

        public void SaveAs(string fileName, DwgVersion version)
        {
            List<string> _lines = new List<string> { version.ToString() };
            foreach (BlockTableRecord _record in _blockTable.Records.Values)
                foreach (ObjectId _id in _record.References)
                    _lines.Add(string.Join("\t", new[] { _id.Handle.ToString(), _record.Name }.Concat(((BlockReference)_id.Object).AttributeCollection
                        .Select(a => (AttributeReference)a.Object).Select(a => a.Tag + "=" + a.TextString))));
            File.WriteAllLines(fileName, _lines);
        }

        /// <summary>
        /// Does nothing here; in the host it reads in all remaining objects and closes the drawing
        /// file.
        /// </summary>
        public void CloseInput(bool closeInput) { }

        public void Dispose() { }
    }
}
