using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AcObjectExtensions
{
    /// <summary>
    /// Extension helpers for documents and database objects.
    /// </summary>
    public static class DbObjectExtensions
    {
        /// <summary>
        /// The references of a block record; _directOnly leaves out references nested in other blocks.
        /// </summary>
        public static ObjectIdCollection dtGetBlockreferencies(this BlockTableRecord _btr, Transaction _tr, bool _directOnly)
        {
            return _btr.GetBlockReferenceIds(_directOnly, true);
        }

        /// <summary>
        /// The object's handle as the host writes it (hex).
        /// </summary>
        public static string dtToHandleString(this ObjectId _id)
        {
            return _id.Handle.ToString();
        }

        /// <summary>
        /// Tag and text of each attribute of a block reference.
        /// </summary>
        public static Dictionary<string, string> dtGetAttributes(this BlockReference _br, Transaction _tr)
        {
            Dictionary<string, string> _atts = new Dictionary<string, string>();
            foreach (ObjectId _id in _br.AttributeCollection)
            {
                AttributeReference _att = (AttributeReference)_tr.GetObject(_id, OpenMode.ForRead);
                _atts[_att.Tag] = _att.TextString;
            }
            return _atts;
        }

        /// <summary>
        /// The document's database, or null when it has none.
        /// </summary>
        public static Database TryGetDatabase(this Document _doc)
        {
            return _doc.Database;
        }
    }
}
