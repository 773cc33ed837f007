namespace QuaroZo.PrisaLor
{
    partial class LicenseWorker
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseWorker));
            this.contactBanner1 = new ContactBanner();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.lblToolName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // contactBanner1
            // 
            resources.ApplyResources(this.contactBanner1, "contactBanner1");
            this.contactBanner1.Name = "contactBanner1";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblToolName
            // 
            resources.ApplyResources(this.lblToolName, "lblToolName");
            this.lblToolName.Name = "lblToolName";
            // 
            // LicenseWorker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblToolName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.contactBanner1);
            this.MaximizeBox = false;
            this.Name = "LicenseWorker";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicenseWorker_FormClosing);
            this.Load += new System.EventHandler(this.LicenseWorker_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ContactBanner contactBanner1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblToolName;
    }
}
