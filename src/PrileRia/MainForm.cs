/*
 * Turns reports from connected pedals into channel data and keeps the tabbed main window in step
 * with them. ProcessCommand dispatches on the first report byte: a start report refreshes firmware
 * info and requests the configuration, each configuration reply is written into a Channel and
 * copied into that pedal's controls, value reports set redraw flags, and one code advances a
 * firmware update. A device-arrival message reruns discovery, which appends to Global.HidDevList,
 * and UpdateProductPages then matches tabs to that list and moves the single set of controls onto
 * the selected tab. UpdateGUIConfig is raised while controls are filled so UpdateConfig returns
 * without sending.
 */
using System;
using System.Windows.Forms;

namespace PrileRia {
    public partial class MainForm : Form {
        public void StopSignal() {
            // Only sets the flag that HidDevice exposes statically; it does not wait for anything
            // to stop.
            HidDevice.AllThreadStop = true;
        }

        private void ProcessCommand(HidDevice dev, byte[] recvBytes) {
            // The first byte is cast to Cmds without a range check; a value with no case, and most
            // listed codes, fall through and the report is dropped. COMMAND_JOYINIT_SENDLIMITS2 is
            // the code routed to ProcessUpdate.
            switch ((Cmds)recvBytes[0]) {
                case Cmds.COMMAND_START:
                ProcessComStart(dev, recvBytes);
                break;

                case Cmds.COMMAND_DATA:
                break;

                case Cmds.COMMAND_DATA_END:
                break;

                case Cmds.COMMAND_LOADCONFIG:
                ProcessLoadConfigFromHW(dev, recvBytes);
                break;

                case Cmds.COMMAND_SAVECONFIG:
                MessageBox.Show("Settings successfully saved to Pedal");
                break;

                case Cmds.COMMAND_SENDCONFIG:
                break;

                case Cmds.COMMAND_SENDCONFIG_SUCCESS:
                break;

                case Cmds.COMMAND_SENDCONFIG_INVALIDTYPE:
                break;

                case Cmds.COMMAND_SENDUPDATE:
                break;

                case Cmds.COMMAND_SENDUPDATE_SUCCESS:
                break;

                case Cmds.COMMAND_SENDUPDATE_END:
                break;

                case Cmds.COMMAND_SENDUPDATE_END_SUCCESS:
                break;

                case Cmds.COMMAND_SENDUPDATE_ERROR:
                break;

                case Cmds.COMMAND_SENDUPDATE_ERROR_LOGIC:
                break;

                case Cmds.COMMAND_VALUES:
                // Counts every values report before it is decoded.
                Module1.DataCounter = Module1.DataCounter + 1;
                ProcessValues(dev, recvBytes);
                break;

                case Cmds.COMMAND_JOYINIT_SENDMAX:
                break;

                case Cmds.COMMAND_JOYINIT_SENDMIN:
                break;

                case Cmds.COMMAND_JOYINIT_SENDLIMITS:
                break;

                case Cmds.COMMAND_JOYINIT_GOODDATA:
                break;

                case Cmds.COMMAND_JOYINIT_NOTCALIBRATED:
                break;

                case Cmds.COMMAND_JOYINIT_END:
                break;

                case Cmds.COMMAND_JOYCALIB_PRESSAXIS:
                break;

                case Cmds.COMMAND_JOYCALIB_LETGOAXIS:
                break;

                case Cmds.COMMAND_JOYCALIB_BUILDCALIBMINDATA:
                break;

                case Cmds.COMMAND_JOYCALIB_SENDCALIBMINDATA:
                break;

                case Cmds.COMMAND_JOYCALIB_BUILDCALIBMAXDATA:
                break;

                case Cmds.COMMAND_JOYCALIB_SENDCALIBMAXDATA:
                break;

                case Cmds.COMMAND_JOYINIT_RETURNMAX:
                break;

                case Cmds.COMMAND_JOYINIT_RETURNMIN:
                break;

                case Cmds.COMMAND_JOYINIT_BUILDLIMITS:
                break;

                case Cmds.COMMAND_JOYINIT_SENDLIMITS2 :
                ProcessUpdate(dev, recvBytes);
                break;
            }
        }

        private void ProcessLoadConfigFromHW(HidDevice dev, byte[] recvBytes) {
            byte chType = recvBytes[1];
            // Byte 1 picks the channel: 1 brake, 2 throttle, anything else clutch. Only 0, 1 and 2
            // refresh the controls below, so a reply with, say, 5 updates the clutch data without
            // touching the controls.
            Channel ch = (chType == 1) ? dev.BreakChannel :((chType == 2) ? dev.ThrottleChannel : dev.ClutchChannel);
            System.Diagnostics.Debug.WriteLine("LoadConfig FromHW: ch: {0}", chType);

            Module1.ComFW_ProecessConfig(ch, recvBytes);

            // Controls are refilled from Global.CurrentDevice, not from dev, and only when a
            // device is selected.
            if (Global.CurrentDevice != null){
                // Raised so change handlers fired by setting controls reach UpdateConfig and
                // return instead of sending the received config back; lowered once filling ends.
                UpdateGUIConfig = true;
                if (chType == 0){
                    UpdateGUIFromClutchChannel();
                } else if (chType == 1){
                    UpdateGUIFromBreakChannel();
                } else if (chType == 2) {
                    UpdateGUIFromThrottleChannel();
                    // The confirmation is tied to the throttle reply and the flag is cleared, so
                    // one request shows it at most once.
                    if (Global.ShowMessageLoadFromFW){
                        MessageBox.Show("Settings successfully loaded from Pedal");
                        Global.ShowMessageLoadFromFW = false;
                    }
                }
                UpdateGUIConfig = false;
            }
        }

        private void ProcessComStart(HidDevice dev, byte[] recvBytes) {
            System.Diagnostics.Debug.WriteLine("Com start recv");
            Module1.ComFW_ProecessComStart(dev, recvBytes);
            if (dev == Global.CurrentDevice)
                this.UpdateCurrentDevFWInfo();
            // A build number other than 23 only warns; the config request below still goes out.
            if (23 != dev.BuildNum)
                System.Windows.Forms.MessageBox.Show("FW Build Number is not correct!!\r\nCurrent FW: " + dev.BuildNum + "\r\nRequired Build Num: " + 23);

            byte[] data = new byte[1];
            // Asks the device for its configuration; each channel's answer comes back as a
            // COMMAND_LOADCONFIG report handled by ProcessLoadConfigFromHW.
            data[0] = (byte)Cmds.COMMAND_LOADCONFIG;
            dev.SendData(data);
        }

        private unsafe void ProcessValues(HidDevice dev, byte[] recvBytes) {
            bool clutch = false, brake = false, throttle = false;
            // Pointers to locals need unsafe; the results are ORed in so a pending redraw set by
            // an earlier report is not cleared by one that changed nothing.
            Module1.ComFW_ProcessValues(dev, recvBytes, &clutch, &brake, &throttle);
            this.NeedRedrawClutch |= clutch;
            this.NeedRedrawBreak |= brake;
            this.NeedRedrawThrottle |= throttle;
        }

        private void ProcessUpdate(HidDevice dev, byte[] recvBytes) {
            string result = Module1.ComFW_ProcessUpdate(dev, recvBytes);
            // With no progress window open the report is still processed but nothing is shown.
            if (Global.updateForm == null)
                return;
            Global.updateForm.SetProgress(dev.FWDataSendPos, dev.FWData.Length);
            // A non-null string ends the update: the window is closed, its static cleared, and the
            // text shown.
            if (result != null) {
                Global.updateForm.Close();
                Global.updateForm = null;
                MessageBox.Show(result);
            }
        }

        public void UpdateGUIFromClutchChannel() {
            Channel ch = Global.CurrentDevice.ClutchChannel;
            // Dead zones are stored in hundredths of a percent: 1234 shows as 12.34.
            nud_Clutch_startdead.Value = new decimal(ch.DeadZoneMin / 100.0f);
            nud_Clutch_enddead.Value = new decimal(ch.DeadZoneMax / 100.0f);

            switch(ch.CalcType){
                case CALCTYPE.CALCTYPE_Linear:
                rb_Clutch_Linear.Checked = true;
                break;

                case CALCTYPE.CALCTYPE_Exponential:
                rb_Clutch_Exponential.Checked = true;
                break;

                case CALCTYPE.CALCTYPE_OnePoint:
                rb_Clutch_OnePoint.Checked = true;
                break;

                case CALCTYPE.CALCTYPE_MultiPoint:
                rb_Clutch_MultiPoint.Checked = true;
                break;
            }
            // Exponent is centred on 32767 in thousandths: 32767 + 4500 shows as 4.5, 32767 - 2000
            // as -2.
            nup_Clutch_ExpValue.Value = new decimal((ch.Exponent - 32767) / 1000.0f);
            // One-point values are tenths shifted by 50: 620 shows as 12 and 310 as -19.
            nud_Clutch_OPvalue.Value = new decimal((float)((ch.OnePointValue / 10.0) - 50.0));
            nud_Clutch_OPoffset.Value = new decimal((float)((ch.OnePointOffset / 10.0) - 50.0));

            // The multi-point editor restarts at index 1 showing the first stored point, so a
            // stored 10 shows as 1.
            nud_Clutch_MPindex.Value = 1;
            nud_Clutch_MPvalue.Value = new decimal(ch.MultiPointArray[0] / 10.0f);
        }

        public void UpdateGUIFromBreakChannel() {
            Channel ch = Global.CurrentDevice.BreakChannel;
            nud_Break_startdead.Value = new decimal(ch.DeadZoneMin / 100.0f);
            // Unlike clutch and throttle, the brake end dead zone is shown as its distance from
            // 100: DeadZoneMax 2500 shows as 75.
            nud_Break_enddead.Value = new decimal(100 - ch.DeadZoneMax / 100.0f);
            // Output limit is in tenths: 800 shows as 80.
            nud_Break_outputlimit.Value = new decimal(ch.BreakOutputLimit / 10.0f);

            switch (ch.CalcType) {
                case CALCTYPE.CALCTYPE_Linear:
                rb_Break_Linear.Checked = true;
                break;

                case CALCTYPE.CALCTYPE_Exponential:
                rb_Break_Exponential.Checked = true;
                break;

                case CALCTYPE.CALCTYPE_OnePoint:
                rb_Break_OnePoint.Checked = true;
                break;

                case CALCTYPE.CALCTYPE_MultiPoint:
                rb_Break_MultiPoint.Checked = true;
                break;
            }

            nup_Break_ExpValue.Value = new decimal((ch.Exponent - 32767) / 1000.0f);
            nud_Break_OPvalue.Value = new decimal((float)((ch.OnePointValue / 10.0) - 50.0));
            nud_Break_OPoffset.Value = new decimal((float)((ch.OnePointOffset / 10.0) - 50.0));

            nud_Break_MPindex.Value = 1;
            nud_Break_MPvalue.Value = new decimal(ch.MultiPointArray[0] / 10.0f);
        }

        public void UpdateGUIFromThrottleChannel() {
            Channel ch = Global.CurrentDevice.ThrottleChannel;
            nud_Throttle_startdead.Value = new decimal(ch.DeadZoneMin / 100.0f);
            nud_Throttle_enddead.Value = new decimal(ch.DeadZoneMax / 100.0f);

            switch (ch.CalcType) {
                case CALCTYPE.CALCTYPE_Linear:
                rb_Throttle_Linear.Checked = true;
                break;

                case CALCTYPE.CALCTYPE_Exponential:
                rb_Throttle_Exponential.Checked = true;
                break;

                case CALCTYPE.CALCTYPE_OnePoint:
                rb_Throttle_OnePoint.Checked = true;
                break;

                case CALCTYPE.CALCTYPE_MultiPoint:
                rb_Throttle_MultiPoint.Checked = true;
                break;
            }
            nup_Throttle_ExpValue.Value = new decimal((ch.Exponent - 32767) / 1000.0f);
            nud_Throttle_OPvalue.Value = new decimal((float)((ch.OnePointValue / 10.0) - 50.0));
            nud_Throttle_OPoffset.Value = new decimal((float)((ch.OnePointOffset / 10.0) - 50.0));

            nud_Throttle_MPindex.Value = 1;
            nud_Throttle_MPvalue.Value = new decimal(ch.MultiPointArray[0] / 10.0f);
        }

        public void UpdateCurrentDevFWInfo() {
            // BuildDate is read as DateTime ticks and zero keeps the question marks; month and day
            // are not zero-padded.
            string buildDate = "???";
            ulong receBuildDate = Global.CurrentDevice.BuildDate;
            if(receBuildDate != 0x0){
                DateTime bd = new DateTime((long)receBuildDate);
                buildDate = "" + bd.Year + "/" + bd.Month + "/" + bd.Day;
            }

            uint serial = Global.CurrentDevice.SerialNum;
            // X4 prints the serial in upper-case hex with at least four digits: 255 gives 00FF.
            bt_FWinfo.Text = "Version: "+Global.CurrentDevice.BuildNum+"\r\nBuild date: "+buildDate+"\r\nSN: "+serial.ToString("X4");
        }

        private void UpdateConfig(Channel c) {
            // Returns while controls are being filled from a device reply; otherwise sends the
            // channel to the selected device and refreshes the actual-config window.
            if (this.UpdateGUIConfig == true)
                return;

            Module1.ComFW_SendConfig(Global.CurrentDevice, c);
            UpdateActualConfigWindow();            
        }

        /// <summary>
        /// Maps a control's Tag to a channel of the selected device and marks that channel for
        /// redraw as a side effect. An unknown tag or no selected device returns null.
        /// </summary>
        private Channel GetTagChannel(object tagname){
            if (Global.CurrentDevice != null) {
                if ((String)tagname == "CLUTCH"){
                    this.NeedRedrawClutch = true;
                    return Global.CurrentDevice.ClutchChannel;
                } else if ((String)tagname == "BREAK"){
                    this.NeedRedrawBreak = true;
                    return Global.CurrentDevice.BreakChannel;
                } else if ((String)tagname == "THROTTLE"){
                    this.NeedRedrawThrottle = true;
                    return Global.CurrentDevice.ThrottleChannel;
                }
            }
            return null;
        }

        public void FindNewDevice(){
            //Find devices
            HidDevice d = HidDevice.FindHidDevices(Global.HidDevList);
            //Add to the list, with this we choose only find max 1 device per time
            if(d != null) {
                // Each search gets the current list and returns one device or null; appending
                // until null collects all of them. This method never removes a device from the
                // list.
                do {
                    Global.HidDevList.Add(d);
                    d = HidDevice.FindHidDevices(Global.HidDevList);
                } while (d != null);
            }
            UpdateProductPages();
        }

        /// <summary>
        /// Tabs are first removed when their Tag device has left Global.HidDevList, then added for
        /// devices without a tab, then the selected tab becomes the current device and receives the
        /// shared controls.
        /// </summary>
        public void UpdateProductPages() {
            //Remove dissapeared items
            if(tc_Product.TabPages.Count > 0) {
                for (int index = 0; index < tc_Product.TabPages.Count; index++) {
                    TabPage t = tc_Product.TabPages[index];
                    //Is the connected device exists in our list? If not we have to remove it
                    if (!Global.HidDevList.Contains((HidDevice)t.Tag)) {
                        tc_Product.TabPages.Remove(t);
                        // Steps back because removing shifts the next tab into this index:
                        // removing tab 1 of 3 moves old tab 2 to index 1, which must still be
                        // checked.
                        index--;
                    }
                }
            }
            //Add new items
            for (int index = 0; index < Global.HidDevList.Count; index++) {
                HidDevice d = Global.HidDevList[index];
                //Is the connected device already in the list?
                bool found = false;
                foreach(TabPage t in tc_Product.TabPages) {
                    if(t.Tag == d) {
                        found = true;
                        break;
                    }
                }
                //not, add it...
                if(!found) {
                    TabPage newTab = new TabPage();
                    // NumDeviceCounter only grows, so numbers are not reused: after two devices
                    // leave, the next one is still named #3.
                    newTab.Text = "ProPedal #" + (Global.NumDeviceCounter + 1);
                    newTab.Tag = d;
                    newTab.BackColor = System.Drawing.Color.White;
                    tc_Product.TabPages.Add(newTab);

                    Global.NumDeviceCounter++;
                }
            }

            //Select first page
            if(tc_Product.SelectedIndex == -1) {
                // With no tab selected the current device is cleared, then the first tab is picked
                // if any exists.
                Global.CurrentDevice = null;
                if(Global.HidDevList.Count > 0){
                    tc_Product.SelectedIndex = 0;
                }
            }

            if(tc_Product.SelectedIndex != -1) {
                // The tab index is used as a list index, which holds while tab i carries
                // HidDevList[i]; tabs are appended in list order.
                Global.CurrentDevice = Global.HidDevList[tc_Product.SelectedIndex];
                TabPage t = tc_Product.SelectedTab;
                //Put all needed parts to new page
                t.Controls.Add(bt_FWinfo);
                t.Controls.Add(this.gb_Throttle);
                t.Controls.Add(this.gb_Clutch);
                t.Controls.Add(this.bt_FWUpdate);
                t.Controls.Add(this.bt_ResetDefault);
                t.Controls.Add(this.bt_SaveFile);
                t.Controls.Add(this.bt_LoadFile);
                t.Controls.Add(this.bt_SavePedal);
                t.Controls.Add(this.bt_LoadPedal);
                t.Controls.Add(this.gb_Break);                
                // Controls are refilled only when the selection changed since the last call, so a
                // rerun after a plug-in does not refill them for the same tab.
                if (Global.OldPageIndex != tc_Product.SelectedIndex) {
                    //Update GUI
                    UpdateGUIFromClutchChannel();
                    UpdateGUIFromBreakChannel();
                    UpdateGUIFromThrottleChannel();
                    this.UpdateCurrentDevFWInfo();
                }
            }

            Global.OldPageIndex = tc_Product.SelectedIndex;

            if (Global.HidDevList.Count == 0){
                // Hidden when no device is known.
                tc_Family.Visible = false;
            } else {
                tc_Family.Visible = true;
            }
        }

        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
            const int WM_DEVICECHANGE = 0x0219;
            if (m.Msg == WM_DEVICECHANGE) {
                // 0x8000 is DBT_DEVICEARRIVAL; only arrivals start a search, so removals are not
                // handled here. The base handler runs first.
                if ((int)m.WParam == 0x8000){
                    this.FindNewDevice();
                }
            }
         }

        private void InitOther() {
            // Gives Channel the picture boxes for each pedal, loads media and key settings, then
            // registers the joystick and key callbacks; the settings are loaded before the
            // callbacks can fire.
            Channel.SetChannelGUIInfo(
                new ChannelGUIInfo(pb_Clutch_Deadzone, pb_Clutch_Input, pb_Clutch_Output, pb_Clutch_Adjustment),
                new ChannelGUIInfo(pb_Break_Deadzone, pb_Break_Input, pb_Break_Output, pb_Break_Adjustment),
                new ChannelGUIInfo(pb_Throttle_Deadzone, pb_Throttle_Input, pb_Throttle_Output, pb_Throttle_Adjustment));
            Module1.LoadMediaResources();
            KeyEvent.Load();
            Module1.AddJoystickInputEventCallback(JoyEvent);
            KeyEvent.callback = KeyEventCallback;
        }

        public MainForm() {
            bool initialized = false;
            try {
                InitializeComponent();
                InitOther();
                initialized = true;
            } finally {
                // If either init step throws, the partly built form is disposed and the exception
                // still propagates.
                if (initialized == false)
                    base.Dispose(true);
            }
        }
      
    }
}
