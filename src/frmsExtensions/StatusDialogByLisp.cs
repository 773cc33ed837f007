using System.Drawing;
using System.Windows.Forms;

namespace frmsExtensions
{
    /// <summary>
    /// A modeless status window for a loop over items: one static window at a time, driven by the
    /// SD_ functions, so that LISP and batch tools can use it alike.
    /// </summary>
    public partial class StatusDialogByLisp : Form
    {
        private static StatusDialogByLisp _dialog;
        private int _step = 0;

        public StatusDialogByLisp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the window with its title, the caption above the list and the list's header.
        /// </summary>
        public static void SD_Initialize(string _title, string _caption, string _listHeader)
        {
            _dialog = new StatusDialogByLisp();
            _dialog.Text = _title;
            _dialog.lblCaption.Text = _caption;
            _dialog.colItem.Text = _listHeader;
            _dialog.Show();
        }

        public static void SD_AddItem(string _item)
        {
            _dialog.lvItems.Items.Add(_item).SubItems.Add("");
            _dialog.progressBar1.Maximum = _dialog.lvItems.Items.Count;
        }

        /// <summary>
        /// Marks the next item done or failed and moves the progress on.
        /// </summary>
        public static void SD_PerformStep(bool _failed)
        {
            ListViewItem _item = _dialog.lvItems.Items[_dialog._step++];
            _item.SubItems[1].Text = _failed ? "*ERROR*" : "OK";
            _item.ForeColor = _failed ? Color.Red : Color.Green;
            _dialog.progressBar1.PerformStep();
            // neu zeichnen, die Schleife läuft weiter
            _dialog.Refresh();
        }

        /// <summary>
        /// Closes the window; _dispose also frees it.
        /// </summary>
        public static void SD_Close(bool _dispose)
        {
            _dialog.Close();
            if (_dispose)
                _dialog.Dispose();
        }
    }
}
