/*
 * Shows a progress form while licence handling and update information run on a background worker,
 * and closes itself when that work completes. Until then, any attempt to close the form only
 * minimizes it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using acMain;
using QuaroZo.ToolMain;

namespace QuaroZo.PrisaLor
{
    public partial class LicenseWorker : Form
    {
        /// <summary>
        /// Passed unchanged to ShowUpdateInfo. It stays null with the parameterless constructor.
        /// </summary>
        object _InfoCenterManager;

        public LicenseWorker()
        {
            this.InitializeComponent();
        }

        public LicenseWorker(Object _ICM)
        {
            this._InfoCenterManager = _ICM;
            this.InitializeComponent();
        }

        private void LicenseWorker_Load(object sender, EventArgs e)
        {            
            this.lblToolName.Text = mInitialize._ToolName;
            
            BackgroundWorker _licenseWorker = new BackgroundWorker();
            _licenseWorker.DoWork += new DoWorkEventHandler(this._licenseWorker_DoWork);
            _licenseWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._licenseWorker_RunWorkerCompleted);
            _licenseWorker.RunWorkerAsync();
        }

        private void _licenseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The cancelling handler is removed first, otherwise this Close would be cancelled
            // too.
            this.FormClosing -= new FormClosingEventHandler(this.LicenseWorker_FormClosing);
            this.Close();            
        }

        private void _licenseWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            acMain.acMain.DoLicenseHandling();
            acMain.acMain.ShowUpdateInfo(this._InfoCenterManager);
            // Cleared only when both calls above return without throwing. The form still closes
            // either way.
            mInitialize._LizenzInProgress = false;
        }

        private void LicenseWorker_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            e.Cancel = true;
        }
    }
}
