namespace QuaroZo.PrisaLor
{
    partial class ContactBanner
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
            this.lblContact = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblContact
            // 
            this.lblContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact.Name = "lblContact";
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ContactBanner
            // 
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ForeColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblContact);
            this.Name = "ContactBanner";
            this.Size = new System.Drawing.Size(360, 40);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblContact;
    }
}
