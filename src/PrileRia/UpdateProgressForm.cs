/*
 * A fixed dialog whose bar and label report how many bytes have been sent out of the total.
 */
using System;
using System.Windows.Forms;

namespace PrileRia
{
    // Shows how far the firmware update has gone; MainForm.ProcessUpdate moves it and closes it.
    public class UpdateProgressForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ProgressBar prb_Update;
        private System.Windows.Forms.Label lb_Update;

        public UpdateProgressForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.prb_Update = new System.Windows.Forms.ProgressBar();
            this.lb_Update = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // prb_Update
            //
            this.prb_Update.Location = new System.Drawing.Point(12, 12);
            this.prb_Update.Name = "prb_Update";
            this.prb_Update.Size = new System.Drawing.Size(360, 23);
            //
            // lb_Update
            //
            this.lb_Update.Location = new System.Drawing.Point(12, 45);
            this.lb_Update.Name = "lb_Update";
            this.lb_Update.Size = new System.Drawing.Size(360, 20);
            this.lb_Update.Text = "Starting firmware update...";
            //
            // UpdateProgressForm
            //
            this.ClientSize = new System.Drawing.Size(384, 75);
            this.ControlBox = false;
            this.Controls.Add(this.prb_Update);
            this.Controls.Add(this.lb_Update);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UpdateProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware update";
            this.ResumeLayout(false);
        }

        public void SetProgress(int sent, int total)
        {
            // Maximum is set first because ProgressBar rejects a Value above its current Maximum.
            this.prb_Update.Maximum = total;
            this.prb_Update.Value = sent;
            this.lb_Update.Text = "Sent " + sent + " of " + total + " bytes";
        }
    }
}
