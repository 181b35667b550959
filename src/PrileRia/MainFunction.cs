/*
 * Holds the program entry point and the helpers the forms use: mapping control names to key-event
 * settings, stepping numeric controls, converting stored channel values to display units, and
 * saving and loading the pedal configuration as XML. Some channel parameters are stored as offset
 * integers, with the exponent centred on 32767 and the one-point values centred on 500. The XML
 * and display helpers subtract those offsets and the loaders add them back, so the save and load
 * paths must agree on them. Loading writes straight into the current device's Channel objects, and
 * nothing in this file sends them to the pedal.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PrileRia
{
    unsafe partial class Module1
    {
        internal static int DataCounter = 0;
        internal static int GUIScaleValue = 100;

        /// <summary>
        /// Rounds halves away from zero, e.g. 2.5 to 3 and -2.5 to -3, where Math.Round's default
        /// would give 2 and -2.
        /// </summary>
        internal static double round(double value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        internal static void GuiScale_Set(uint v)
        {
            GUIScaleValue = (int)v;
            // Setting the scale persists it at once through KeyEvent.Save.
            KeyEvent.Save();
        }

        internal static uint GuiScale_Get()
        {
            return (uint)GUIScaleValue;
        }

        /// <summary>
        /// Finds the key-event entry whose text box is named "tb" + boxName + "DEC" or "tb" +
        /// boxName + "INC". It optionally stores the key as that entry's decrement or increment
        /// key, then returns the key the entry now holds. The first matching entry wins; with no
        /// match nothing is stored and a default KeyType is returned.
        /// </summary>
        internal static KeyType performeGetSetKey(bool isSet, TextBox tb, KeyType key)
        {
            foreach (KeyEventItem keyEventItem in GlobalKeyF.keyEventList)
            {
                if (tb.Name.CompareTo("tb" + keyEventItem.boxName + "DEC") == 0)
                {
                    if (isSet)
                        KeyEvent.SetKeyDec(keyEventItem.type, key);
                    return KeyEvent.GetKeyDec(keyEventItem.type);
                }
                else if (tb.Name.CompareTo("tb" + keyEventItem.boxName + "INC") == 0)
                {
                    if (isSet)
                        KeyEvent.SetKeyInc(keyEventItem.type, key);
                    return KeyEvent.GetKeyInc(keyEventItem.type);
                }
            }
            return new KeyType();
        }

        /// <summary>
        /// Uses the same name matching for check boxes named "cb" + boxName + "ISD" to set the
        /// entry's show flag; an unmatched box changes nothing.
        /// </summary>
        internal static void performeSetShow(CheckBox cb, bool isshow)
        {
            foreach (KeyEventItem keyEventItem in GlobalKeyF.keyEventList)
            {
                if (cb.Name.CompareTo("cb" + keyEventItem.boxName + "ISD") == 0)
                {
                    KeyEvent.SetShow(keyEventItem.type, isshow);
                    return;
                }
            }
        }

        /// <summary>
        /// Check boxes named "cb" + boxName + "SN" set the entry's sound-not flag, and the first
        /// match ends the search.
        /// </summary>
        internal static void performeSetSoundNot(CheckBox cb, bool not)
        {
            foreach (KeyEventItem keyEventItem in GlobalKeyF.keyEventList)
            {
                if (cb.Name.CompareTo("cb" + keyEventItem.boxName + "SN") == 0)
                {
                    KeyEvent.SetSoundNot(keyEventItem.type, not);
                    return;
                }
            }
        }

        /// <summary>
        /// Values are kept as hundredths: 1.235 becomes round(123.5) = 124 and reads back as 1.24,
        /// so the returned value shows what was actually stored. A text box with no matching "tb" +
        /// boxName + "VAL" entry returns 0.
        /// </summary>
        internal static double performeSetGetValue(bool isSet, TextBox tb, double value)
        {
            int valueInt = (int)round(value * 100.0);

            foreach (KeyEventItem keyEventItem in GlobalKeyF.keyEventList)
            {
                if (tb.Name.CompareTo("tb" + keyEventItem.boxName + "VAL") == 0)
                {
                    if (isSet)
                        KeyEvent.SetValue(keyEventItem.type, valueInt);
                    return KeyEvent.GetValue(keyEventItem.type) / 100.0;
                }
            }
            return 0;
        }

        internal static System.Xml.XmlElement CreateTextElement(System.Xml.XmlDocument xml, string name, string value)
        {
            System.Xml.XmlElement xmlElement = xml.CreateElement(name);
            xmlElement.InnerText = value;
            return xmlElement;
        }

        /// <summary>
        /// Writes the parameters of the channel's calculation type, each preceded by an XML comment
        /// giving its allowed range; a linear channel gets no parameter elements.
        /// </summary>
        internal static void AppendCalcValues(System.Xml.XmlDocument xml, Channel c, System.Xml.XmlElement nodemainchannel)
        {
            System.Xml.XmlElement xmlElement;
            switch (c.CalcType)
            {
                case CALCTYPE.CALCTYPE_Exponential:
                    xmlElement = xml.CreateElement("ExpValue");
                    // The stored exponent is centred on 32767, so 32767 is written as 0 and 33767
                    // as 1000.
                    xmlElement.InnerText = (c.Exponent - 32767).ToString();
                    nodemainchannel.AppendChild(xml.CreateComment("Range -32000 (-32.0) to 32000 (32.0)"));
                    nodemainchannel.AppendChild(xmlElement);
                    break;

                case CALCTYPE.CALCTYPE_OnePoint:
                    xmlElement = xml.CreateElement("OnePointOffset");
                    // One-point values are centred on 500, so a stored 600 is written as 100.
                    xmlElement.InnerText = (c.OnePointOffset - 500).ToString();
                    nodemainchannel.AppendChild(xml.CreateComment("Range -490 (-49.0) to 490 (49.0)"));
                    nodemainchannel.AppendChild(xmlElement);
                    xmlElement = xml.CreateElement("OnePointValue");
                    xmlElement.InnerText = (c.OnePointValue - 500).ToString();
                    nodemainchannel.AppendChild(xml.CreateComment("Range -490 (-49.0) to 490 (49.0)"));
                    nodemainchannel.AppendChild(xmlElement);
                    break;

                case CALCTYPE.CALCTYPE_MultiPoint:
                    System.Xml.XmlElement valuesElement = xml.CreateElement("Values");
                    // Nine points are written, which is the count that LoadChannelV10 and
                    // LoadChannelV11 require.
                    for (int i = 0; i < 9; i++)
                    {
                        xmlElement = xml.CreateElement("Value");
                        xmlElement.InnerText = c.MultiPointArray[i].ToString();
                        valuesElement.AppendChild(xmlElement);
                    }
                    nodemainchannel.AppendChild(xml.CreateComment("Range 0 to 1000 (100.0)"));
                    nodemainchannel.AppendChild(valuesElement);
                    break;
            }
        }

        /// <summary>
        /// Builds one channel element. For the exact name "Brake", DeadZoneMax is written as
        /// MaxBrakeForce and BrakeOutputLimit is added; any other name writes DeadZoneMax. These
        /// are the element names LoadChannelV11 reads.
        /// </summary>
        internal static System.Xml.XmlElement CreateChannelElement(System.Xml.XmlDocument xml, Channel c, string name)
        {
            System.Xml.XmlElement xmlElement = xml.CreateElement(name);
            xmlElement.AppendChild(xml.CreateComment("Range 0 to 10000 (100.0)"));
            System.Xml.XmlElement valueElement = xml.CreateElement("DeadZoneMin");
            valueElement.InnerText = c.DeadZoneMin.ToString();
            xmlElement.AppendChild(valueElement);
            if (name == "Brake")
            {
                xmlElement.AppendChild(xml.CreateComment("Range 0 (100.0) to 10000 (0.0)"));
                valueElement = xml.CreateElement("MaxBrakeForce");
                valueElement.InnerText = c.DeadZoneMax.ToString();
                xmlElement.AppendChild(valueElement);
                xmlElement.AppendChild(xml.CreateComment("Range 0 to 1000 (100.0)"));
                valueElement = xml.CreateElement("BrakeOutputLimit");
                valueElement.InnerText = c.BreakOutputLimit.ToString();
                xmlElement.AppendChild(valueElement);
            }
            else
            {
                xmlElement.AppendChild(xml.CreateComment("Range 0 to 10000 (100.0)"));
                valueElement = xml.CreateElement("DeadZoneMax");
                valueElement.InnerText = c.DeadZoneMax.ToString();
                xmlElement.AppendChild(valueElement);
            }
            xmlElement.AppendChild(xml.CreateComment("Type: 0 - Linear, 1 - Exponentinal, 2 - Onepoint, 3 - Multipoint"));
            valueElement = xml.CreateElement("CalcType");
            valueElement.InnerText = ((int)c.CalcType).ToString();
            xmlElement.AppendChild(valueElement);
            AppendCalcValues(xml, c, xmlElement);
            return xmlElement;
        }

        /// <summary>
        /// Writes the three channels under a WelveliaConfig root marked version 1.1 and model
        /// propedal, the two attributes LoadConfigPropedal checks when reading. Errors are shown in
        /// a message box and are not passed to the caller.
        /// </summary>
        internal static void SaveConfigPropedal(string filename, HidDevice dev)
        {
            try
            {
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null));
                System.Xml.XmlElement xmlElement = xmlDocument.CreateElement("WelveliaConfig");
                System.Xml.XmlAttribute versionAttribute = xmlDocument.CreateAttribute("version");
                versionAttribute.Value = "1.1";
                xmlElement.Attributes.Append(versionAttribute);
                System.Xml.XmlAttribute modelAttribute = xmlDocument.CreateAttribute("model");
                modelAttribute.Value = "propedal";
                xmlElement.Attributes.Append(modelAttribute);
                xmlElement.AppendChild(CreateChannelElement(xmlDocument, dev.ClutchChannel, "Clutch"));
                xmlElement.AppendChild(CreateChannelElement(xmlDocument, dev.BreakChannel, "Brake"));
                xmlElement.AppendChild(CreateChannelElement(xmlDocument, dev.ThrottleChannel, "Throttle"));
                xmlDocument.AppendChild(xmlElement);
                try
                {
                    xmlDocument.Save(filename);
                }
                catch (System.Xml.XmlException ex)
                {
                    // Save failures other than XmlException, such as file-system errors, go to the
                    // outer handler and its message instead.
                    MessageBox.Show("XML save error: " + ex.Message, "");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("XML error: " + ex.Message, "");
            }
        }

        /// <summary>
        /// Reads an element's integer text and clamps it to the limits, e.g. "12000" with limits 0
        /// and 10000 gives 10000. Malformed text shows a message naming the value and the element,
        /// then rethrows so the loader's own handler ends the load. A number too large for int
        /// throws OverflowException and skips that message.
        /// </summary>
        internal static int ReadLimitedInt(System.Xml.XmlNode nodemodel, string name, int limitMin, int limitMax)
        {
            System.Xml.XmlNode xmlNode = nodemodel.SelectSingleNode(name);
            int result;
            try
            {
                result = Math.Max(limitMin, Math.Min(int.Parse(xmlNode.InnerText), limitMax));
            }
            catch (FormatException ex)
            {
                MessageBox.Show("Numeric convert error \"" + xmlNode.InnerText + "\" in " + name, "");
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Loads a channel from a version 1.0 element, where the brake fields are named
        /// MaxBreakForce and BreakOutputLimit. Each flag selects a group of fields, and fields
        /// whose flag is off keep the channel's current values. LoadAdj covers the calculation type
        /// and its parameters.
        /// </summary>
        internal static void LoadChannelV10(System.Xml.XmlNode nodemodel, Channel c, bool IsBreak, bool LoadMin, bool LoadMax, bool LoadLimit, bool LoadAdj)
        {
            if (LoadMin)
                c.DeadZoneMin = ReadLimitedInt(nodemodel, "DeadZoneMin", 0, 10000);

            if (IsBreak)
            {
                if (LoadMax)
                    c.DeadZoneMax = ReadLimitedInt(nodemodel, "MaxBreakForce", 0, 10000);
                if (LoadLimit)
                    c.BreakOutputLimit = ReadLimitedInt(nodemodel, "BreakOutputLimit", 0, 1000);
            }
            else if (LoadMax)
            {
                c.DeadZoneMax = ReadLimitedInt(nodemodel, "DeadZoneMax", 0, 10000);
            }

            if (!LoadAdj)
                return;

            // CalcType is clamped to 0-3, so an out-of-range type is read as the nearest value in
            // that range.
            c.CalcType = (CALCTYPE)ReadLimitedInt(nodemodel, "CalcType", 0, 3);
            switch (c.CalcType)
            {
                case CALCTYPE.CALCTYPE_Exponential:
                    // Adding 32767 undoes the offset that AppendCalcValues subtracts when saving.
                    c.Exponent = ReadLimitedInt(nodemodel, "ExpValue", -32000, 32000) + 32767;
                    break;

                case CALCTYPE.CALCTYPE_OnePoint:
                    c.OnePointOffset = ReadLimitedInt(nodemodel, "OnePointOffset", -490, 490) + 500;
                    c.OnePointValue = ReadLimitedInt(nodemodel, "OnePointValue", -490, 490) + 500;
                    break;

                case CALCTYPE.CALCTYPE_MultiPoint:
                    // Exactly nine points are required. They are parsed with int.Parse directly,
                    // so malformed text throws without the message that ReadLimitedInt shows.
                    System.Xml.XmlNodeList values = nodemodel.SelectSingleNode("Values").SelectNodes("Value");
                    if (values.Count != 9)
                        throw new Exception("Values count error: " + values.Count + "(but need 9)");
                    for (int i = 0; i < values.Count; i++)
                    {
                        c.MultiPointArray[i] = Math.Max(0, Math.Min(int.Parse(values[i].InnerText), 1000));
                    }
                    break;
            }
        }

        /// <summary>
        /// Works like LoadChannelV10 but reads the version 1.1 brake names MaxBrakeForce and
        /// BrakeOutputLimit.
        /// </summary>
        internal static void LoadChannelV11(System.Xml.XmlNode nodemodel, Channel c, bool IsBreak, bool LoadMin, bool LoadMax, bool LoadLimit, bool LoadAdj)
        {
            if (LoadMin)
                c.DeadZoneMin = ReadLimitedInt(nodemodel, "DeadZoneMin", 0, 10000);

            if (IsBreak)
            {
                if (LoadMax)
                    c.DeadZoneMax = ReadLimitedInt(nodemodel, "MaxBrakeForce", 0, 10000);
                if (LoadLimit)
                    c.BreakOutputLimit = ReadLimitedInt(nodemodel, "BrakeOutputLimit", 0, 1000);
            }
            else if (LoadMax)
            {
                c.DeadZoneMax = ReadLimitedInt(nodemodel, "DeadZoneMax", 0, 10000);
            }

            if (!LoadAdj)
                return;

            c.CalcType = (CALCTYPE)ReadLimitedInt(nodemodel, "CalcType", 0, 3);
            switch (c.CalcType)
            {
                case CALCTYPE.CALCTYPE_Exponential:
                    c.Exponent = ReadLimitedInt(nodemodel, "ExpValue", -32000, 32000) + 32767;
                    break;

                case CALCTYPE.CALCTYPE_OnePoint:
                    c.OnePointOffset = ReadLimitedInt(nodemodel, "OnePointOffset", -490, 490) + 500;
                    c.OnePointValue = ReadLimitedInt(nodemodel, "OnePointValue", -490, 490) + 500;
                    break;

                case CALCTYPE.CALCTYPE_MultiPoint:
                    System.Xml.XmlNodeList values = nodemodel.SelectSingleNode("Values").SelectNodes("Value");
                    if (values.Count != 9)
                        throw new Exception("Values count error: " + values.Count + "(but need 9)");
                    for (int i = 0; i < values.Count; i++)
                    {
                        c.MultiPointArray[i] = Math.Max(0, Math.Min(int.Parse(values[i].InnerText), 1000));
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads a configuration file into the device's channels after the user picks, in
        /// FilterForm, which groups to load. It returns 0 on success, -1 if the dialog is
        /// cancelled, 2 when there is no WelveliaConfig root, 3 for a version other than 1.0 or
        /// 1.1, and 4 for another model. Any exception is shown in a message box and then returns
        /// 100.
        /// </summary>
        internal static int LoadConfigPropedal(string filename, HidDevice dev, Form parent)
        {
            try
            {
                int version = 0;
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                // With no resolver, external resources that the file refers to, such as a DTD or
                // external entities, are not fetched.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(filename);
                System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode("WelveliaConfig");
                if (xmlNode == null)
                {
                    return 2;
                }
                System.Xml.XmlNode versionNode = xmlNode.Attributes.GetNamedItem("version");
                // A missing version or model attribute makes the Value access throw, which ends in
                // the catch and returns 100.
                if (versionNode.Value == "1.0")
                {
                    version = 100;
                }
                if (versionNode.Value == "1.1")
                {
                    version = 101;
                }
                if (version == 0)
                {
                    return 3;
                }
                if (xmlNode.Attributes.GetNamedItem("model").Value != "propedal")
                {
                    return 4;
                }
                using (FilterForm filterForm = new FilterForm())
                {
                    if (filterForm.ShowDialog(parent) == DialogResult.Cancel)
                    {
                        return -1;
                    }
                    // Clutch and throttle use the same element names in both versions, so the 1.0
                    // reader serves both; only the brake element differs ("Break" in 1.0, "Brake"
                    // in 1.1). Channels are changed in place, so an exception partway through
                    // leaves the channels loaded before it already changed.
                    LoadChannelV10(xmlNode.SelectSingleNode("Clutch"), dev.ClutchChannel, false, filterForm.cb_ClutchStartDead.Checked, filterForm.cb_ClutchEndDead.Checked, false, filterForm.cb_ClutchAdj.Checked);
                    if (version == 100)
                    {
                        LoadChannelV10(xmlNode.SelectSingleNode("Break"), dev.BreakChannel, true, filterForm.cb_BreakStartDead.Checked, filterForm.cb_BreakEndDead.Checked, filterForm.cb_BreakBreakLimit.Checked, filterForm.cb_BreakAdj.Checked);
                    }
                    else
                    {
                        LoadChannelV11(xmlNode.SelectSingleNode("Brake"), dev.BreakChannel, true, filterForm.cb_BreakStartDead.Checked, filterForm.cb_BreakEndDead.Checked, filterForm.cb_BreakBreakLimit.Checked, filterForm.cb_BreakAdj.Checked);
                    }
                    LoadChannelV10(xmlNode.SelectSingleNode("Throttle"), dev.ThrottleChannel, false, filterForm.cb_ThrottleStartDead.Checked, filterForm.cb_ThrottleEndDead.Checked, false, filterForm.cb_ThrottleAdj.Checked);
                }
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return 100;
        }

        /// <summary>
        /// The Windows Forms UI thread needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            MainForm mainform = null;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Application.Run returns once the main form closes, and StopSignal is called
                // after that. The finally block disposes the form even if Run or StopSignal
                // throws.
                Application.Run(mainform = new MainForm());
                mainform.StopSignal();
            }
            finally
            {
                if (mainform != null)
                    mainform.Dispose();
            }
        }

        internal static HidDevice GetCurrentDevice()
        {
            return Global.CurrentDevice;
        }

        /// <summary>
        /// Steps a numeric control by value and clamps the result to the control's range, e.g.
        /// value 99.5 with a step of 1 and a maximum of 100 gives 100.
        /// </summary>
        internal static void SetUD_MinMax(NumericUpDown updown, double value)
        {
            // The sum is computed in floating point only to test the bounds; the in-range case
            // adds the step in decimal.
            double d = (float)updown.Value + value;
            if (d < (double)updown.Minimum)
            {
                updown.Value = updown.Minimum;
            }
            else
            {
                if (d > (double)updown.Maximum)
                {
                    updown.Value = updown.Maximum;
                    return;
                }
                updown.Value += new decimal(value);
            }
        }

        /// <summary>
        /// Converts a channel setting to the unit shown for a key event by undoing the stored
        /// offsets and scales. It returns NaN when there is no current device or for a key not
        /// listed.
        /// </summary>
        internal static float GetKeyConfigValue(KeyEventType k)
        {
            HidDevice currentDevice = GetCurrentDevice();
            if (currentDevice != null)
            {
                switch (k)
                {
                    case KeyEventType.BRAKE_ENDDEAD:
                        // The end dead zone is shown counted from the top, so DeadZoneMax 9000
                        // shows as 10.0.
                        return (float)((10000 - currentDevice.BreakChannel.DeadZoneMax) / 100.0);
                    case KeyEventType.BRAKE_OUT_LIMIT:
                        // The limit is kept in tenths, so 800 shows as 80.0.
                        return currentDevice.BreakChannel.BreakOutputLimit / 10f;
                    case KeyEventType.THROTTLE_EXP:
                        // An exponent stored as 33767 shows as 1.0.
                        return (float)((currentDevice.ThrottleChannel.Exponent - 32767) / 1000.0);
                    case KeyEventType.BRAKE_EXP:
                        return (float)((currentDevice.BreakChannel.Exponent - 32767) / 1000.0);
                    case KeyEventType.CLUTCH_EXP:
                        return (float)((currentDevice.ClutchChannel.Exponent - 32767) / 1000.0);
                    case KeyEventType.CLUTCH_1POINT:
                        // A stored 600 shows as 10.0.
                        return (float)((currentDevice.ClutchChannel.OnePointValue - 500) / 10.0);
                    case KeyEventType.CLUTCH_1POINT_OFFSET:
                        return (float)((currentDevice.ClutchChannel.OnePointOffset - 500) / 10.0);
                }
            }
            return float.NaN;
        }

        /// <summary>
        /// Loads the two GUI images from the embedded "PrileRia.res.Media" resources into
        /// GlobalResources.
        /// </summary>
        internal static void LoadMediaResources()
        {
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("PrileRia.res.Media", System.Reflection.Assembly.GetExecutingAssembly());
            resourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);
            GlobalResources.middleImg = (System.Drawing.Image)resourceManager.GetObject("MINI-GUI-MIDDLE");
            GlobalResources.topImg = (System.Drawing.Image)resourceManager.GetObject("MINI-GUI-TOP");
        }
    }
}
