/*
 * Shows a fixed-size dialog for choosing which clutch, brake and throttle settings to load, as ten
 * checkboxes in three group boxes, every one checked at start. The checkboxes are public, so the
 * caller shows the form, checks whether the Load button closed it with an OK result, and then
 * reads each box's Checked state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrileRia
{
    public class FilterForm : System.Windows.Forms.Form
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.Button bt_cancel;
        /// <summary>
        /// Public so the caller can read Checked after the dialog closes; the group boxes and
        /// buttons stay private.
        /// </summary>
        public System.Windows.Forms.CheckBox cb_ClutchStartDead;
        public System.Windows.Forms.CheckBox cb_ClutchEndDead;
        public System.Windows.Forms.CheckBox cb_ClutchAdj;
        private System.Windows.Forms.GroupBox gb_Clutch;
        private System.Windows.Forms.GroupBox gb_Break;
        public System.Windows.Forms.CheckBox cb_BreakBreakLimit;
        public System.Windows.Forms.CheckBox cb_BreakStartDead;
        public System.Windows.Forms.CheckBox cb_BreakAdj;
        /// <summary>
        /// Labeled Maximum Brake Force on screen and placed second in its group.
        /// </summary>
        public System.Windows.Forms.CheckBox cb_BreakEndDead;
        private System.Windows.Forms.GroupBox gb_Throttle;
        public System.Windows.Forms.CheckBox cb_ThrottleStartDead;
        public System.Windows.Forms.CheckBox cb_ThrottleAdj;
        public System.Windows.Forms.CheckBox cb_ThrottleEndDead;

        public FilterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  Required method for Designer support - do not modif
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.cb_ClutchStartDead = new System.Windows.Forms.CheckBox();
            this.cb_ClutchEndDead = new System.Windows.Forms.CheckBox();
            this.cb_ClutchAdj = new System.Windows.Forms.CheckBox();
            this.gb_Clutch = new System.Windows.Forms.GroupBox();
            this.gb_Break = new System.Windows.Forms.GroupBox();
            this.cb_BreakBreakLimit = new System.Windows.Forms.CheckBox();
            this.cb_BreakStartDead = new System.Windows.Forms.CheckBox();
            this.cb_BreakAdj = new System.Windows.Forms.CheckBox();
            this.cb_BreakEndDead = new System.Windows.Forms.CheckBox();
            this.gb_Throttle = new System.Windows.Forms.GroupBox();
            this.cb_ThrottleStartDead = new System.Windows.Forms.CheckBox();
            this.cb_ThrottleAdj = new System.Windows.Forms.CheckBox();
            this.cb_ThrottleEndDead = new System.Windows.Forms.CheckBox();
            this.gb_Clutch.SuspendLayout();
            this.gb_Break.SuspendLayout();
            this.gb_Throttle.SuspendLayout();
            this.SuspendLayout();
            //
            // bt_ok
            //
            this.bt_ok.Location = new System.Drawing.Point(12, 175);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(75, 23);
            this.bt_ok.TabIndex = 0;
            this.bt_ok.Text = "Load";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Click += new System.EventHandler(bt_ok_Click);
            //
            // bt_cancel
            //
            this.bt_cancel.Location = new System.Drawing.Point(427, 175);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_cancel.TabIndex = 1;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new System.EventHandler(bt_cancel_Click);
            //
            // cb_ClutchStartDead
            //
            this.cb_ClutchStartDead.AutoSize = true;
            this.cb_ClutchStartDead.Checked = true;
            this.cb_ClutchStartDead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ClutchStartDead.Location = new System.Drawing.Point(18, 19);
            this.cb_ClutchStartDead.Name = "cb_ClutchStartDead";
            this.cb_ClutchStartDead.Size = new System.Drawing.Size(121, 17);
            this.cb_ClutchStartDead.TabIndex = 2;
            this.cb_ClutchStartDead.Text = "Startpoint deadzone";
            this.cb_ClutchStartDead.UseVisualStyleBackColor = true;
            //
            // cb_ClutchEndDead
            //
            this.cb_ClutchEndDead.AutoSize = true;
            this.cb_ClutchEndDead.Checked = true;
            this.cb_ClutchEndDead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ClutchEndDead.Location = new System.Drawing.Point(18, 43);
            this.cb_ClutchEndDead.Name = "cb_ClutchEndDead";
            this.cb_ClutchEndDead.Size = new System.Drawing.Size(118, 17);
            this.cb_ClutchEndDead.TabIndex = 3;
            this.cb_ClutchEndDead.Text = "Endpoint deadzone";
            this.cb_ClutchEndDead.UseVisualStyleBackColor = true;
            //
            // cb_ClutchAdj
            //
            this.cb_ClutchAdj.AutoSize = true;
            this.cb_ClutchAdj.Checked = true;
            this.cb_ClutchAdj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ClutchAdj.Location = new System.Drawing.Point(18, 66);
            this.cb_ClutchAdj.Name = "cb_ClutchAdj";
            this.cb_ClutchAdj.Size = new System.Drawing.Size(75, 17);
            this.cb_ClutchAdj.TabIndex = 4;
            this.cb_ClutchAdj.Text = "Adjusment";
            this.cb_ClutchAdj.UseVisualStyleBackColor = true;
            //
            // gb_Clutch
            //
            this.gb_Clutch.Controls.Add(this.cb_ClutchStartDead);
            this.gb_Clutch.Controls.Add(this.cb_ClutchAdj);
            this.gb_Clutch.Controls.Add(this.cb_ClutchEndDead);
            this.gb_Clutch.Location = new System.Drawing.Point(12, 12);
            this.gb_Clutch.Name = "gb_Clutch";
            this.gb_Clutch.Size = new System.Drawing.Size(151, 100);
            this.gb_Clutch.TabIndex = 5;
            this.gb_Clutch.TabStop = false;
            this.gb_Clutch.Text = "Clutch";
            //
            // gb_Break
            //
            this.gb_Break.Controls.Add(this.cb_BreakBreakLimit);
            this.gb_Break.Controls.Add(this.cb_BreakStartDead);
            this.gb_Break.Controls.Add(this.cb_BreakAdj);
            this.gb_Break.Controls.Add(this.cb_BreakEndDead);
            this.gb_Break.Location = new System.Drawing.Point(182, 12);
            this.gb_Break.Name = "gb_Break";
            this.gb_Break.Size = new System.Drawing.Size(151, 121);
            this.gb_Break.TabIndex = 6;
            this.gb_Break.TabStop = false;
            this.gb_Break.Text = "Brake";
            //
            // cb_BreakBreakLimit
            //
            this.cb_BreakBreakLimit.AutoSize = true;
            this.cb_BreakBreakLimit.Checked = true;
            this.cb_BreakBreakLimit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_BreakBreakLimit.Location = new System.Drawing.Point(18, 66);
            this.cb_BreakBreakLimit.Name = "cb_BreakBreakLimit";
            this.cb_BreakBreakLimit.Size = new System.Drawing.Size(113, 17);
            this.cb_BreakBreakLimit.TabIndex = 5;
            this.cb_BreakBreakLimit.Text = "Brake Output Limit";
            this.cb_BreakBreakLimit.UseVisualStyleBackColor = true;
            //
            // cb_BreakStartDead
            //
            this.cb_BreakStartDead.AutoSize = true;
            this.cb_BreakStartDead.Checked = true;
            this.cb_BreakStartDead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_BreakStartDead.Location = new System.Drawing.Point(18, 19);
            this.cb_BreakStartDead.Name = "cb_BreakStartDead";
            this.cb_BreakStartDead.Size = new System.Drawing.Size(121, 17);
            this.cb_BreakStartDead.TabIndex = 2;
            this.cb_BreakStartDead.Text = "Startpoint deadzone";
            this.cb_BreakStartDead.UseVisualStyleBackColor = true;
            //
            // cb_BreakAdj
            //
            this.cb_BreakAdj.AutoSize = true;
            this.cb_BreakAdj.Checked = true;
            this.cb_BreakAdj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_BreakAdj.Location = new System.Drawing.Point(18, 89);
            this.cb_BreakAdj.Name = "cb_BreakAdj";
            this.cb_BreakAdj.Size = new System.Drawing.Size(75, 17);
            this.cb_BreakAdj.TabIndex = 4;
            this.cb_BreakAdj.Text = "Adjusment";
            this.cb_BreakAdj.UseVisualStyleBackColor = true;
            //
            // cb_BreakEndDead
            //
            this.cb_BreakEndDead.AutoSize = true;
            this.cb_BreakEndDead.Checked = true;
            this.cb_BreakEndDead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_BreakEndDead.Location = new System.Drawing.Point(18, 43);
            this.cb_BreakEndDead.Name = "cb_BreakEndDead";
            this.cb_BreakEndDead.Size = new System.Drawing.Size(131, 17);
            this.cb_BreakEndDead.TabIndex = 3;
            this.cb_BreakEndDead.Text = "Maximum Brake Force";
            this.cb_BreakEndDead.UseVisualStyleBackColor = true;
            //
            // gb_Throttle
            //
            this.gb_Throttle.Controls.Add(this.cb_ThrottleStartDead);
            this.gb_Throttle.Controls.Add(this.cb_ThrottleAdj);
            this.gb_Throttle.Controls.Add(this.cb_ThrottleEndDead);
            this.gb_Throttle.Location = new System.Drawing.Point(349, 12);
            this.gb_Throttle.Name = "gb_Throttle";
            this.gb_Throttle.Size = new System.Drawing.Size(151, 100);
            this.gb_Throttle.TabIndex = 7;
            this.gb_Throttle.TabStop = false;
            this.gb_Throttle.Text = "Throttle";
            //
            // cb_ThrottleStartDead
            //
            this.cb_ThrottleStartDead.AutoSize = true;
            this.cb_ThrottleStartDead.Checked = true;
            this.cb_ThrottleStartDead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ThrottleStartDead.Location = new System.Drawing.Point(18, 19);
            this.cb_ThrottleStartDead.Name = "cb_ThrottleStartDead";
            this.cb_ThrottleStartDead.Size = new System.Drawing.Size(121, 17);
            this.cb_ThrottleStartDead.TabIndex = 2;
            this.cb_ThrottleStartDead.Text = "Startpoint deadzone";
            this.cb_ThrottleStartDead.UseVisualStyleBackColor = true;
            //
            // cb_ThrottleAdj
            //
            this.cb_ThrottleAdj.AutoSize = true;
            this.cb_ThrottleAdj.Checked = true;
            this.cb_ThrottleAdj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ThrottleAdj.Location = new System.Drawing.Point(18, 66);
            this.cb_ThrottleAdj.Name = "cb_ThrottleAdj";
            this.cb_ThrottleAdj.Size = new System.Drawing.Size(75, 17);
            this.cb_ThrottleAdj.TabIndex = 4;
            this.cb_ThrottleAdj.Text = "Adjusment";
            this.cb_ThrottleAdj.UseVisualStyleBackColor = true;
            //
            // cb_ThrottleEndDead
            //
            this.cb_ThrottleEndDead.AutoSize = true;
            this.cb_ThrottleEndDead.Checked = true;
            this.cb_ThrottleEndDead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ThrottleEndDead.Location = new System.Drawing.Point(18, 43);
            this.cb_ThrottleEndDead.Name = "cb_ThrottleEndDead";
            this.cb_ThrottleEndDead.Size = new System.Drawing.Size(118, 17);
            this.cb_ThrottleEndDead.TabIndex = 3;
            this.cb_ThrottleEndDead.Text = "Endpoint deadzone";
            this.cb_ThrottleEndDead.UseVisualStyleBackColor = true;
            //
            // FilterForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 213);
            this.Controls.Add(this.gb_Throttle);
            this.Controls.Add(this.gb_Break);
            this.Controls.Add(this.gb_Clutch);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Load config filter";
            this.gb_Clutch.ResumeLayout(false);
            this.gb_Clutch.PerformLayout();
            this.gb_Break.ResumeLayout(false);
            this.gb_Break.PerformLayout();
            this.gb_Throttle.ResumeLayout(false);
            this.gb_Throttle.PerformLayout();
            this.ResumeLayout(false);
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            // Setting the result before closing makes a modal ShowDialog call return OK, which is
            // how the caller tells Load from Cancel.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            // No result is set, so a modal dialog closed here reports Cancel.
            Close();
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                try {
                    // The finally block lets the base form dispose even if releasing the container
                    // throws.
                    this.DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null) {
                container.Dispose();
            }
        }
    }
}
