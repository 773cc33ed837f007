namespace frmsExtensions
{
    partial class StatusDialogByLisp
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.lvItems = new System.Windows.Forms.ListView();
            this.colItem = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(12, 9);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(460, 20);
            // 
            // lvItems
            // 
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colItem, this.colStatus });
            this.lvItems.Location = new System.Drawing.Point(12, 32);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(460, 220);
            this.lvItems.View = System.Windows.Forms.View.Details;
            this.colItem.Width = 370;
            this.colStatus.Width = 80;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 260);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(460, 20);
            this.progressBar1.Step = 1;
            // 
            // StatusDialogByLisp
            // 
            this.ClientSize = new System.Drawing.Size(484, 292);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "StatusDialogByLisp";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader colItem;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
