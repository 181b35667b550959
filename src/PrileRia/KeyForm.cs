/*
 * Builds a dialog row by row from GlobalKeyF.keyEventList and writes each change straight to
 * KeyEvent storage. Key boxes record which box has focus in GlobalKeyF.currentTb. JoystickEvent is
 * called from outside with the pressed wheel button and binds that button to the focused box. Step
 * boxes and check boxes save on every change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrileRia
{
    // "Controls and Overlay configuration": for each setting of GlobalKeyF.keyEventList the wheel buttons
    // that decrease and increase it, its step, whether the overlay shows it and whether a press plays the sound.
    internal class KeyForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.NumericUpDown nud_GuiScale;
        private System.Windows.Forms.Button bt_close;

        public KeyForm()
        {
            InitializeComponent();
        }

        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            this.Controls.Add(label);
        }

        private void AddKeyBox(string name, int x, int y)
        {
            TextBox tb = new TextBox();
            tb.Name = name;
            // Read-only, so bindings only come from a wheel press; the call with false and no key
            // fills the box with the current binding.
            tb.ReadOnly = true;
            tb.Location = new Point(x, y);
            tb.Size = new Size(150, 20);
            tb.Text = Module1.performeGetSetKey(false, tb, null).ToString();
            tb.Enter += new System.EventHandler(tb_Key_Enter);
            tb.Leave += new System.EventHandler(tb_Key_Leave);
            this.Controls.Add(tb);
        }

        private void AddCheckBox(string name, int x, int y, bool isChecked, System.EventHandler changed)
        {
            CheckBox cb = new CheckBox();
            cb.Name = name;
            cb.Location = new Point(x, y);
            cb.Size = new Size(20, 20);
            cb.Checked = isChecked;
            cb.CheckedChanged += changed;
            this.Controls.Add(cb);
        }

        /// <summary>
        /// Initial Text, Checked and Value are set before their change handlers are attached, so
        /// opening the dialog saves nothing. Rows are 30 px apart from y = 36; with 7 entries the
        /// loop leaves y at 246 and the dialog 291 px tall. The scale is clamped to 50..300 first
        /// because NumericUpDown throws when Value is outside Minimum and Maximum.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            AddLabel("Setting", 12, 12);
            AddLabel("Decrease button", 190, 12);
            AddLabel("Increase button", 350, 12);
            AddLabel("Step", 510, 12);
            AddLabel("Overlay", 580, 12);
            AddLabel("Sound", 650, 12);

            int y = 36;
            foreach (KeyEventItem item in GlobalKeyF.keyEventList)
            {
                AddLabel(KeyEvent.GetName(item.type), 12, y + 3);
                AddKeyBox("tb" + item.boxName + "DEC", 190, y);
                AddKeyBox("tb" + item.boxName + "INC", 350, y);

                TextBox tbValue = new TextBox();
                tbValue.Name = "tb" + item.boxName + "VAL";
                tbValue.Location = new Point(510, y);
                tbValue.Size = new Size(55, 20);
                tbValue.Text = Module1.performeSetGetValue(false, tbValue, 0).ToString();
                tbValue.TextChanged += new System.EventHandler(tb_Value_TextChanged);
                this.Controls.Add(tbValue);

                AddCheckBox("cb" + item.boxName + "ISD", 595, y, item.isShow, cb_Show_CheckedChanged);
                AddCheckBox("cb" + item.boxName + "SN", 662, y, KeyEvent.IsSoundNot(item.type), cb_Sound_CheckedChanged);
                y += 30;
            }

            AddLabel("Overlay GUI scale (%)", 12, y + 13);
            this.nud_GuiScale = new System.Windows.Forms.NumericUpDown();
            this.nud_GuiScale.Location = new Point(190, y + 10);
            this.nud_GuiScale.Name = "nud_GuiScale";
            this.nud_GuiScale.Size = new Size(60, 20);
            this.nud_GuiScale.Minimum = 50;
            this.nud_GuiScale.Maximum = 300;
            this.nud_GuiScale.Value = Math.Max(50, Math.Min(300, Module1.GuiScale_Get()));
            this.nud_GuiScale.ValueChanged += new System.EventHandler(nud_GuiScale_ValueChanged);
            this.Controls.Add(this.nud_GuiScale);

            this.bt_close = new System.Windows.Forms.Button();
            this.bt_close.Location = new Point(617, y + 8);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(75, 23);
            this.bt_close.Text = "Close";
            this.bt_close.Click += new System.EventHandler(bt_close_Click);
            this.Controls.Add(this.bt_close);

            this.ClientSize = new Size(704, y + 45);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "KeyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Controls and Overlay configuration";
            this.FormClosed += new FormClosedEventHandler(KeyForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // A wheel button: binds it to the focused decrease/increase box.
        public void JoystickEvent(uint DevPVID, uint butt)
        {
            TextBox tb = GlobalKeyF.currentTb;
            // Nothing is bound unless a key box currently has focus.
            if (tb == null)
                return;
            KeyType key = new KeyType();
            key.DevPVID = DevPVID;
            key.Button = butt;
            tb.Text = Module1.performeGetSetKey(true, tb, key).ToString();
            KeyEvent.Save();
        }

        private void tb_Key_Enter(object sender, EventArgs e)
        {
            GlobalKeyF.currentTb = (TextBox)sender;
        }

        private void tb_Key_Leave(object sender, EventArgs e)
        {
            GlobalKeyF.currentTb = null;
        }

        private void tb_Value_TextChanged(object sender, EventArgs e)
        {
            double value;
            // Text that does not parse, such as an empty box or a lone minus sign while typing, is
            // ignored and the stored step stays.
            if (double.TryParse(((TextBox)sender).Text, out value))
            {
                Module1.performeSetGetValue(true, (TextBox)sender, value);
                KeyEvent.Save();
            }
        }

        private void cb_Show_CheckedChanged(object sender, EventArgs e)
        {
            Module1.performeSetShow((CheckBox)sender, ((CheckBox)sender).Checked);
            KeyEvent.Save();
        }

        private void cb_Sound_CheckedChanged(object sender, EventArgs e)
        {
            Module1.performeSetSoundNot((CheckBox)sender, ((CheckBox)sender).Checked);
            KeyEvent.Save();
        }

        private void nud_GuiScale_ValueChanged(object sender, EventArgs e)
        {
            Module1.GuiScale_Set((uint)this.nud_GuiScale.Value);
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void KeyForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both statics are cleared so later wheel presses don't write into a closed box and
            // the form reference isn't reused.
            GlobalKeyF.currentTb = null;
            GlobalKeyForm.keyform = null;
        }
    }
}
