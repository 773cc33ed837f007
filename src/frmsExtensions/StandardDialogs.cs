using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace frmsExtensions
{
    /// <summary>
    /// File types offered by the standard dialogs.
    /// </summary>
    public enum StandardFileExtensions
    {
        TXTDatei
    }

    /// <summary>
    /// Standard dialogs shared by the tools.
    /// </summary>
    public static class StandardDialogs
    {
        /// <summary>
        /// Asks where to save a text file, proposing the drawing's name with .txt in the drawing's
        /// folder. Returns the chosen path, or null when cancelled.
        /// </summary>
        public static string dtSaveFileDialog(Assembly _caller, StandardFileExtensions _type, string _dwgName)
        {
            using (SaveFileDialog _dlg = new SaveFileDialog())
            {
                _dlg.Title = _caller.GetName().Name;
                // bisher nur TXTDatei
                _dlg.Filter = "Textdatei (*.txt)|*.txt";
                _dlg.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(_dwgName));
                _dlg.FileName = Path.GetFileNameWithoutExtension(_dwgName) + ".txt";
                return _dlg.ShowDialog() == DialogResult.OK ? _dlg.FileName : null;
            }
        }
    }
}
