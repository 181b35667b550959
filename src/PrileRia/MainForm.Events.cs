/*
 * Event handlers for the pedal form. A 10 ms timer walks Global.HidDevList, removes devices that
 * report an error, passes every received message to ProcessCommand and then repaints any channel
 * whose redraw flag is set. The clutch, brake and throttle panels share one set of handlers. Each
 * control's Tag string ("CLUTCH", "BREAK", "THROTTLE") is resolved by GetTagChannel, the control
 * value is scaled to the channel's integer field, and UpdateConfig is called. Buttons send
 * one-byte commands to Global.CurrentDevice, load or save XML files, or start a firmware upload.
 * Keyboard and joystick events change the numeric controls, so their ValueChanged handlers perform
 * the actual channel update.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Media;

namespace PrileRia {
    partial class MainForm : Form {
        private void timer_communication_Tick(object sender, EventArgs e) {
            // The timer stays stopped for the whole pass and is restarted at the end, so the 10 ms
            // interval is counted from the end of each pass.
            this.timer_communication.Enabled = false;
            // The first device search runs once, on the first tick; after that Global.FirstSearch
            // keeps it from repeating here.
            if (!Global.FirstSearch){
                this.FindNewDevice();
                Global.FirstSearch = true;
            }

            for (int j = 0; j < Global.HidDevList.Count; j++) {
                HidDevice d = Global.HidDevList[j];
                // A failed device is dropped from the list and CurrentDevice is cleared if it was
                // that device. The pages are rebuilt and a new search is run. j is decremented so
                // the item that moved into slot j is still checked in this pass.
                if (d.HasError) {
                    Global.HidDevList.RemoveAt(j);
                    if (d == Global.CurrentDevice)
                        Global.CurrentDevice = null;
                    UpdateProductPages();
                    FindNewDevice();
                    j--;
                    continue;
                }

                //Message received ?
                if (d.CheckRecvMessage()) {
                    //Recv all messages
                    byte[] recvBytes = null;
                    if (!d.HasError) {
                        // Drains every queued message. If processing puts the device into error,
                        // draining stops; the removal branch above handles that device on a later
                        // tick.
                        while (d.GetRecvMessage(out recvBytes)) {
                            //Process all messages
                            ProcessCommand(d, recvBytes);
                            recvBytes = null;
                            if (d.HasError)
                                break;
                        }
                    }

                    //Redraw changed channels
                    if (this.NeedRedrawClutch) {
                        // Repainting happens only on a tick where this device had a message.
                        // Refresh repaints the four picture boxes at once, and the flag is cleared
                        // so the next pass does not repeat the work.
                        this.pb_Clutch_Deadzone.Refresh();
                        this.pb_Clutch_Input.Refresh();
                        this.pb_Clutch_Output.Refresh();
                        this.pb_Clutch_Adjustment.Refresh();
                        this.NeedRedrawClutch = false;
                    }
                    if (this.NeedRedrawBreak){
                        this.pb_Break_Deadzone.Refresh();
                        this.pb_Break_Input.Refresh();
                        this.pb_Break_Output.Refresh();
                        this.pb_Break_Adjustment.Refresh();
                        this.NeedRedrawBreak = false;
                    }
                    if (this.NeedRedrawThrottle){
                        this.pb_Throttle_Deadzone.Refresh();
                        this.pb_Throttle_Input.Refresh();
                        this.pb_Throttle_Output.Refresh();
                        this.pb_Throttle_Adjustment.Refresh();
                        this.NeedRedrawThrottle = false;
                    }
                }
            }

            this.timer_communication.Enabled = true;
        }

        private void pb_Deadzone_Paint(object sender, PaintEventArgs e) {
            // All four Paint handlers use the Tag to choose which channel draws into the box.
            PictureBox pb = (PictureBox)sender;
            GetTagChannel(pb.Tag).PaintDeadZone(e);
        }

        private void bt_RestHit_Click(object sender, EventArgs e) {
            Button bt = (Button)sender;
            Channel ch = GetTagChannel(bt.Tag);
            // Stores the channel's current value as the rest-position calibration point. The press
            // button below stores the same reading as the maximum.
            ch.CalibMin = ch.ChannelValue;
            UpdateConfig(ch);
        }

        private void bt_PressHit_Click(object sender, EventArgs e) {
            Button bt = (Button)sender;
            Channel ch = GetTagChannel(bt.Tag);
            ch.CalibMax = ch.ChannelValue;
            UpdateConfig(ch);
        }

        private void nud_startdead_ValueChanged(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            Channel ch = GetTagChannel(nud.Tag);
            decimal val = nud.Value;
            // The control has three decimals and is scaled by 100 and truncated. For example,
            // 12.345 becomes 1234 (1234.5 truncated), and the default end value of 100 becomes
            // 10000.
            ch.DeadZoneMin = (int)(float)((float)val * 100.0);
            UpdateConfig(ch);
        }

        private void nud_enddead_ValueChanged(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            Channel ch = GetTagChannel(nud.Tag);
            if (ch != null) {
                float val = (float)((float)nud.Value * 100.0);
                // The brake's end control is labelled as maximum force, so its value is stored
                // mirrored. For example, 80.000 becomes 8000 and is stored as 10000 − 8000 = 2000;
                // the default of 100 gives 0 for the brake and 10000 for the other pedals.
                if (((String)nud.Tag) == "BREAK")
                    val = 10000 - val;
                ch.DeadZoneMax = (int)val;
                UpdateConfig(ch);
                // The end deadzone also appears in the overlay window, so that window is repainted
                // as well.
                UpdateActualConfigWindow();
            }
        }

        private void pb_Input_Paint(object sender, PaintEventArgs e) {
            PictureBox pb = (PictureBox)sender;
            GetTagChannel(pb.Tag).PaintInput(e);
        }

        private void pb_Adjustment_Paint(object sender, PaintEventArgs e) {
            PictureBox pb = (PictureBox)sender;
            GetTagChannel(pb.Tag).PaintAdjustment(e);
        }

        private void pb_Output_Paint(object sender, PaintEventArgs e) {
            PictureBox pb = (PictureBox)sender;
            GetTagChannel(pb.Tag).PaintOutput(e);
        }

        private void rb_Linear_CheckedChanged(object sender, EventArgs e) {
            RadioButton rb = (RadioButton)sender;
            Channel ch = GetTagChannel(rb.Tag);
            // Each radio button writes its own calculation type into the channel from its Tag.
            ch.CalcType = CALCTYPE.CALCTYPE_Linear;
            UpdateConfig(ch);
        }

        private void rb_Exponential_CheckedChanged(object sender, EventArgs e) {
            RadioButton rb = (RadioButton)sender;
            Channel ch = GetTagChannel(rb.Tag);
            ch.CalcType = CALCTYPE.CALCTYPE_Exponential;
            UpdateConfig(ch);
        }

        private void rb_OnePoint_CheckedChanged(object sender, EventArgs e) {
            RadioButton rb = (RadioButton)sender;
            Channel ch = GetTagChannel(rb.Tag);
            ch.CalcType = CALCTYPE.CALCTYPE_OnePoint;
            UpdateConfig(ch);
        }

        private void rb_MultiPoint_CheckedChanged(object sender, EventArgs e) {
            RadioButton rb = (RadioButton)sender;
            Channel ch = GetTagChannel(rb.Tag);
            ch.CalcType = CALCTYPE.CALCTYPE_MultiPoint;
            UpdateConfig(ch);
        }

        private void nup_ExpValue_ValueChanged(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            Channel ch = GetTagChannel(nud.Tag);
            decimal val = nud.Value;
            // The range is −32.0 to 32.0 in steps of 0.1, stored as thousandths plus 32767. For
            // example, 1.5 becomes 1500 + 32767 = 34267, −32 becomes 767 and 32 becomes 64767.
            ch.Exponent = (int)((float)val * 1000.0 + 32767.0);
            UpdateConfig(ch);
        }

        private void nud_OPvalue_ValueChanged(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            Channel ch = GetTagChannel(nud.Tag);
            decimal val = nud.Value;
            // Subtracting a negative product adds the value in tenths, truncated toward zero, to
            // 500. For example, 12.5 becomes 500 − (−125) = 625, and the range ±49 maps to
            // 10..990.
            ch.OnePointValue = 500 - (int)((float)val * -10.0);
            UpdateConfig(ch);
        }

        private void nud_OPoffset_ValueChanged(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            Channel ch = GetTagChannel(nud.Tag);
            decimal val = nud.Value;
            // The offset is converted to tenths, rounded with Module1.round and centred on 500.
            // For example, 4.2 becomes 42 + 500 = 542, and −49 becomes 10.
            ch.OnePointOffset = (int)Module1.round((float)val * 10.0) + 500;
            UpdateConfig(ch);
        }

        private void nud_MPindex_ValueChanged(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            Channel ch = GetTagChannel(nud.Tag);
            // The index control runs from 1 to 9, which maps to array slots 0 to 8.
            int index = ((int)nud.Value) - 1;
            if (ch == Global.CurrentDevice.ClutchChannel) {
                // Points are stored in tenths, so 250 is shown as 25.0. Setting the value control
                // raises nud_MPvalue_ValueChanged, which writes the same point back and calls
                // UpdateConfig.
                decimal val = (decimal)(ch.MultiPointArray[index] / 10.0f);
                nud_Clutch_MPvalue.Value = val;
            }

            if (ch == Global.CurrentDevice.BreakChannel) {
                decimal val = (decimal)(ch.MultiPointArray[index] / 10.0f);
                this.nud_Break_MPvalue.Value = val;
            }

            if (ch == Global.CurrentDevice.ThrottleChannel) {
                decimal val = (decimal)(ch.MultiPointArray[index] / 10.0f);
                this.nud_Throttle_MPvalue.Value = val;
            }

            // The selected slot is recorded only after the value control has been set.
            ch.selected = index;
        }

        private void nud_MPvalue_ValueChanged(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            Channel ch = GetTagChannel(nud.Tag);
            int index = 0;
            if (ch == Global.CurrentDevice.ClutchChannel) {
                // The index is read from the index control of the same pedal as the edited value,
                // because the value control itself does not store which point it edits.
                index = (int)nud_Clutch_MPindex.Value;
            }

            if (ch == Global.CurrentDevice.BreakChannel) {
                index = (int)this.nud_Break_MPindex.Value;
            }

            if (ch == Global.CurrentDevice.ThrottleChannel){
                index = (int)this.nud_Throttle_MPindex.Value;
            }

            decimal val = nud.Value;
            int selection = index - 1;
            // The value is converted back to tenths, so 25.0 is stored as 250 in slot index − 1.
            ch.MultiPointArray[selection] = (int)((float)val * 10.0);
            UpdateConfig(ch);
        }

        private void nud_Break_outputlimit_ValueChanged(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            Channel ch = Global.CurrentDevice.BreakChannel;

            decimal val = nud.Value;
            // The brake output limit is stored in tenths, so the default 100.0 becomes 1000.
            ch.BreakOutputLimit = (int)((float)val * 10.0);
            UpdateConfig(ch);
        }

        private void bt_LoadPedal_Click(object sender, EventArgs e) {
            // The flag is set before the request is sent, ready for the device's reply.
            Global.ShowMessageLoadFromFW = true;
            // Load and save are each a single command byte with no payload.
            byte[] data = new byte[1];
            data[0] = (byte)Cmds.COMMAND_LOADCONFIG;
            Global.CurrentDevice.SendData(data);
        }

        private void bt_SavePedal_Click(object sender, EventArgs e) {
            byte[] data = new byte[1];
            data[0] = (byte)Cmds.COMMAND_SAVECONFIG;
            Global.CurrentDevice.SendData(data);
        }

        private void bt_LoadFile_Click(object sender, EventArgs e) {
            if (ofd_config.ShowDialog() == DialogResult.OK) {
                int fileret = Module1.LoadConfigPropedal(ofd_config.FileName, Global.CurrentDevice, this);
                // A negative result leaves everything unchanged. A positive result resets all
                // three channels to defaults before the push. In both non-negative cases each
                // channel is sent with UpdateConfig and the GUI is refilled from the channels.
                if (fileret >= 0) {
                    if (fileret > 0) {
                        Global.CurrentDevice.ClutchChannel.ResetDefault();
                        Global.CurrentDevice.BreakChannel.ResetDefault();
                        Global.CurrentDevice.ThrottleChannel.ResetDefault();
                    }

                    UpdateConfig(Global.CurrentDevice.ClutchChannel);
                    UpdateConfig(Global.CurrentDevice.BreakChannel);
                    UpdateConfig(Global.CurrentDevice.ThrottleChannel);

                    UpdateGUIFromClutchChannel();
                    UpdateGUIFromBreakChannel();
                    UpdateGUIFromThrottleChannel();
                }
            }
        }

        private void bt_SaveFile_Click(object sender, EventArgs e) {
            if (sfd_config.ShowDialog() == DialogResult.OK) {
                Module1.SaveConfigPropedal(sfd_config.FileName, Global.CurrentDevice);
            }
        }

        private void bt_ResetDefault_Click(object sender, EventArgs e) {
            // The order is: reset the channels, push them with UpdateConfig, then refill the
            // controls from the channel values.
            Global.CurrentDevice.ClutchChannel.ResetDefault();
            Global.CurrentDevice.BreakChannel.ResetDefault();
            Global.CurrentDevice.ThrottleChannel.ResetDefault();
            UpdateConfig(Global.CurrentDevice.ClutchChannel);
            UpdateConfig(Global.CurrentDevice.BreakChannel);
            UpdateConfig(Global.CurrentDevice.ThrottleChannel);
            UpdateGUIFromClutchChannel();
            UpdateGUIFromBreakChannel();
            UpdateGUIFromThrottleChannel();
        }

        private void bt_FWUpdate_Click(object sender, EventArgs e) {
            System.IO.BinaryReader b = null;
            if (ofd_fw.ShowDialog() == DialogResult.OK) {
                try {
                    // The whole file is read into FWData. If opening or reading fails, the
                    // exception message is shown and the update is abandoned.
                    b = new System.IO.BinaryReader(System.IO.File.Open(ofd_fw.FileName, System.IO.FileMode.Open));
                    Global.CurrentDevice.FWData = b.ReadBytes((int)b.BaseStream.Length);
                    b.Close();
                } catch(Exception x) {
                    MessageBox.Show(x.Message);
                    return;
                }

                // The modal progress form opens only if the start command reports success.
                if(Module1.ComFW_SendUpdateStart(Global.CurrentDevice)) {
                    Global.updateForm = new UpdateProgressForm();
                    Global.updateForm.ShowDialog(this);
                }
            }
        }

        private void bt_refdev_Click(object sender, EventArgs e) {
            FindNewDevice();
        }

        private void tc_Product_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateProductPages();
        }

        private void timer1_Tick(object sender, EventArgs e) {
            // timer1 ticks every 1000 ms, so the counter shows one second's data. It is reset
            // after each display.
            label1.Text = "Data per second: "+ Module1.DataCounter;
            Module1.DataCounter = 0;
        }

        private void bt_keys_Click(object sender, EventArgs e) {
            GlobalKeyForm.keyform = new KeyForm();
            GlobalKeyForm.keyform.ShowDialog(this);
        }

        private void JoyEvent(uint DevPVID, uint butt) {
            // Joystick buttons are forwarded only while the key configuration form exists.
            if (GlobalKeyForm.keyform != null) {
                GlobalKeyForm.keyform.JoystickEvent(DevPVID, butt);
            }
        }

        private void KeyEventCallback(KeyEventItem k, KeyEventReason reason) {
            // Any reason other than moving up or down only repaints the overlay window.
            if(reason != KeyEventReason.MOVING_DOWN && reason != KeyEventReason.MOVING_UP) {
                UpdateActualConfigWindow();
                return;
            }

            //Play keypress sound
            if (KeyEvent.IsSoundNot(k.type)){
                // The "switch" sound is loaded from embedded resources on each key press. Playback
                // errors go only to debug output, and the player and stream are always disposed.
                ResourceManager resourceManager = new ResourceManager("PrileRia.res.Media", this.GetType().Assembly);
                resourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);
                System.IO.Stream sound = (System.IO.Stream)resourceManager.GetObject("switch");
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(sound);
                try {
                    player.Load();
                    player.Play();
                } catch(Exception x) {
                    System.Diagnostics.Debug.WriteLine("Exp: {0}", x);
                } finally {
                    player.Dispose();
                    sound.Dispose();
                }
            }

            // The event's value is divided by 100 and negated for a downward move. For example, 50
            // gives +0.5 going up and −0.5 going down.
            double newval = k.value / 100.0;
            if (reason == KeyEventReason.MOVING_DOWN) newval = -newval;

            // Only these seven event types change a control; the value is passed to
            // Module1.SetUD_MinMax with that control. If that changes the control's Value, its
            // ValueChanged handler above updates the channel. Other types change nothing here.
            switch (k.type) {
                case KeyEventType.BRAKE_OUT_LIMIT:
                Module1.SetUD_MinMax(this.nud_Break_outputlimit, newval);
                break;

                case KeyEventType.BRAKE_ENDDEAD:
                Module1.SetUD_MinMax(this.nud_Break_enddead, newval);
                break;

                case KeyEventType.THROTTLE_EXP:
                Module1.SetUD_MinMax(this.nup_Throttle_ExpValue, newval);
                break;

                case KeyEventType.BRAKE_EXP:
                Module1.SetUD_MinMax(this.nup_Break_ExpValue, newval);
                break;

                case KeyEventType.CLUTCH_EXP:
                Module1.SetUD_MinMax(this.nup_Clutch_ExpValue, newval);
                break;

                case KeyEventType.CLUTCH_1POINT:
                Module1.SetUD_MinMax(this.nud_Clutch_OPvalue, newval);
                break;

                case KeyEventType.CLUTCH_1POINT_OFFSET:
                Module1.SetUD_MinMax(this.nud_Clutch_OPoffset, newval);
                break;
            }
        }

        private void timer_joyproc_Tick(object sender, EventArgs e) {
            // Joystick input is polled every 10 ms by timer_joyproc.
            Module1.ProcJoystickInputRawInput();
        }

        private void bt_showactualconfig_Click(object sender, EventArgs e) {
            // Only one overlay window is opened. The FormClosed handler clears the reference so
            // the button can open it again.
            if (GlobalHelper.actualconfigform == null) {
                GlobalHelper.actualconfigform = new ActualConfigForm();
                GlobalHelper.actualconfigform.FormClosed += new FormClosedEventHandler(ActualConfigForm_FormClosed);
                GlobalHelper.actualconfigform.Show();
            }
        }

        private void UpdateActualConfigWindow() {
            // The overlay window is repainted only while it is open.
            if(GlobalHelper.actualconfigform != null) {
                GlobalHelper.actualconfigform.Refresh();
            }            
        }

        private void ActualConfigForm_FormClosed(object sender, FormClosedEventArgs e) {
            GlobalHelper.actualconfigform = null;
        }
    }
}
