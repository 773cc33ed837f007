using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace frmsExtensions
{
    /// <summary>
    /// Lets the user choose a folder, typed or browsed, and lists the drawings in it.
    /// </summary>
    public partial class DirectorySelector : Form
    {
        public DirectorySelector()
        {
            InitializeComponent();
        }

        public DirectorySelector(string _title, string _label) : this()
        {
            this.Text = _title;
            this.lblInfo.Text = _label;
        }

        /// <summary>
        /// The chosen folder.
        /// </summary>
        public string SelectedPath
        {
            get { return this.txtPath.Text; }
            set { this.txtPath.Text = value; }
        }

        /// <summary>
        /// The full paths of the drawings (*.dwg) in the chosen folder.
        /// </summary>
        public List<string> DwgFiles
        {
            get { return this.lstFiles.Items.Cast<string>().ToList(); }
        }

        private void txtPath_TextChanged(object sender, System.EventArgs e)
        {
            this.lstFiles.Items.Clear();
            if (Directory.Exists(this.SelectedPath))
                this.lstFiles.Items.AddRange(Directory.GetFiles(this.SelectedPath, "*.dwg").OrderBy(f => f).ToArray());
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            using (FolderBrowserDialog _dlg = new FolderBrowserDialog { SelectedPath = this.SelectedPath })
            {
                if (_dlg.ShowDialog(this) == DialogResult.OK)
                    this.SelectedPath = _dlg.SelectedPath;
            }
        }
    }
}
