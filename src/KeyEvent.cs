/*
 * Keeps a fixed table of seven adjustable pedal settings, each with a bindable decrement and
 * increment joystick button, a value and two flags. Press checks an incoming device id and button
 * against every binding and reports each match through the single static callback. Save writes the
 * table and the GUI scale to an XML file under the roaming application-data folder, then reports
 * CHANGED with a null item. Load reads that file back into the same table entries in place.
 */
using System;
using System.IO;
using System.Windows.Forms;

internal class KeyEventItem
{
    /// <summary>
    /// readonly keeps these objects for the item's lifetime. Setters copy fields into them instead
    /// of storing the caller's KeyType.
    /// </summary>
    public readonly KeyType dec = new KeyType();
    public readonly KeyType inc = new KeyType();

    public KeyEventType type;
    public int value;
    public bool isShow;
    public bool isSoundNot;
    public string boxName;

    public KeyEventItem(KeyEventType type, string boxName)
    {
        this.type = type;
        this.boxName = boxName;
    }
}

class GlobalKeyF
{
    public static TextBox currentTb = null;
    public static KeyType tempKey = null;

    /// <summary>
    /// Holds one entry per KeyEventType. Lookups go by type rather than position, but Save writes
    /// the entries in this order.
    /// </summary>
    public static KeyEventItem[] keyEventList = new KeyEventItem[] { 
        new KeyEventItem(KeyEventType.BRAKE_ENDDEAD, "_maxbrakeforce_"), 
        new KeyEventItem(KeyEventType.BRAKE_OUT_LIMIT, "_brakeoutputlimit_"), 
        new KeyEventItem(KeyEventType.THROTTLE_EXP, "_expthrotle_"), 
        new KeyEventItem(KeyEventType.BRAKE_EXP, "_expbrake_"), 
        new KeyEventItem(KeyEventType.CLUTCH_EXP, "_expclutch_"), 
        new KeyEventItem(KeyEventType.CLUTCH_1POINT, "_opclutchUD_"), 
        new KeyEventItem(KeyEventType.CLUTCH_1POINT_OFFSET, "_opclutchLR_") };
}

internal enum KeyEventType
{
    BRAKE_ENDDEAD,
    BRAKE_OUT_LIMIT,
    THROTTLE_EXP,
    BRAKE_EXP,
    CLUTCH_EXP,
    CLUTCH_1POINT,
    CLUTCH_1POINT_OFFSET
}

internal enum KeyEventReason
{
    MOVING_DOWN,
    MOVING_UP,
    CHANGED
}

// A steering-wheel button: the joystick's vendor and product id and the button's number (0: not bound).
internal class KeyType
{
    public uint DevPVID;
    public uint Button;

    public override string ToString()
    {
        if (this.Button == 0)
            return "(not set)";
        return "Joy " + this.DevPVID.ToString("X8") + " button " + this.Button;
    }
}

internal static class KeyEvent
{
    public static Action<KeyEventItem, KeyEventReason> callback = null;
    public static string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Welvelia", "SmartDrive", "keys.xml");

    /// <summary>
    /// Returns the first entry whose type matches, or null for a value not in the table. Every
    /// accessor below would then throw NullReferenceException.
    /// </summary>
    private static KeyEventItem Find(KeyEventType type)
    {
        return Array.Find(GlobalKeyF.keyEventList, item => item.type == type);
    }

    /// <summary>
    /// Copies field by field, so later changes to the caller's KeyType do not alter the binding.
    /// </summary>
    private static void Set(KeyType to, KeyType from)
    {
        to.DevPVID = from.DevPVID;
        to.Button = from.Button;
    }

    public static void SetKeyDec(KeyEventType type, KeyType k) { Set(Find(type).dec, k); }
    public static void SetKeyInc(KeyEventType type, KeyType k) { Set(Find(type).inc, k); }
    public static KeyType GetKeyDec(KeyEventType type) { return Find(type).dec; }
    public static KeyType GetKeyInc(KeyEventType type) { return Find(type).inc; }
    public static void SetShow(KeyEventType type, bool isShow) { Find(type).isShow = isShow; }
    public static void SetSoundNot(KeyEventType type, bool not) { Find(type).isSoundNot = not; }
    public static bool IsSoundNot(KeyEventType type) { return Find(type).isSoundNot; }
    public static void SetValue(KeyEventType type, int value) { Find(type).value = value; }
    public static int GetValue(KeyEventType type) { return Find(type).value; }

    public static string GetName(KeyEventType type)
    {
        switch (type)
        {
            case KeyEventType.BRAKE_ENDDEAD: return "Maximum Brake Force";
            case KeyEventType.BRAKE_OUT_LIMIT: return "Brake Output Limit";
            case KeyEventType.THROTTLE_EXP: return "Throttle Exponential";
            case KeyEventType.BRAKE_EXP: return "Brake Exponential";
            case KeyEventType.CLUTCH_EXP: return "Clutch Exponential";
            case KeyEventType.CLUTCH_1POINT: return "Clutch One Point value";
            // The default branch also covers values cast from outside the enum.
            default: return "Clutch One Point offset";
        }
    }

    // A wheel button was pressed: moves the settings bound to it, on the current pedal.
    public static void Press(uint DevPVID, uint butt)
    {
        // With no current device or no callback, presses are ignored.
        if (PrileRia.Module1.GetCurrentDevice() == null || callback == null)
            return;
        // One button can match several items, and both dec and inc of the same item. Each match
        // fires its own callback, in table order.
        foreach (KeyEventItem item in GlobalKeyF.keyEventList)
        {
            if (item.dec.Button == butt && item.dec.DevPVID == DevPVID)
                callback(item, KeyEventReason.MOVING_DOWN);
            if (item.inc.Button == butt && item.inc.DevPVID == DevPVID)
                callback(item, KeyEventReason.MOVING_UP);
        }
    }

    public static void Save()
    {
        System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
        System.Xml.XmlElement root = xml.CreateElement("WelveliaKeys");
        // Values are written with ToString, and Load reads them back with the matching Parse
        // calls. bool gives "True" or "False".
        root.SetAttribute("GUIScale", PrileRia.Module1.GUIScaleValue.ToString());
        foreach (KeyEventItem item in GlobalKeyF.keyEventList)
        {
            System.Xml.XmlElement key = xml.CreateElement("Key");
            key.SetAttribute("type", item.type.ToString());
            key.SetAttribute("decDev", item.dec.DevPVID.ToString());
            key.SetAttribute("decButton", item.dec.Button.ToString());
            key.SetAttribute("incDev", item.inc.DevPVID.ToString());
            key.SetAttribute("incButton", item.inc.Button.ToString());
            key.SetAttribute("value", item.value.ToString());
            key.SetAttribute("show", item.isShow.ToString());
            key.SetAttribute("sound", item.isSoundNot.ToString());
            root.AppendChild(key);
        }
        xml.AppendChild(root);
        // Creates the folder chain if it is missing, since saving the XML does not create
        // directories.
        Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
        xml.Save(SettingsFile);
        // Receivers must allow a null item with CHANGED.
        if (callback != null)
            callback(null, KeyEventReason.CHANGED);
    }

    public static void Load()
    {
        // With no file, the table and the GUI scale keep their current values.
        if (!File.Exists(SettingsFile))
            return;
        System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
        xml.Load(SettingsFile);
        System.Xml.XmlElement root = xml.DocumentElement;
        PrileRia.Module1.GUIScaleValue = int.Parse(root.GetAttribute("GUIScale"));
        // Only the items named in the file are updated. A missing attribute reads as an empty
        // string, which makes the Parse calls throw, and an unknown type name makes Enum.Parse
        // throw.
        foreach (System.Xml.XmlElement key in root.SelectNodes("Key"))
        {
            KeyEventItem item = Find((KeyEventType)Enum.Parse(typeof(KeyEventType), key.GetAttribute("type")));
            item.dec.DevPVID = uint.Parse(key.GetAttribute("decDev"));
            item.dec.Button = uint.Parse(key.GetAttribute("decButton"));
            item.inc.DevPVID = uint.Parse(key.GetAttribute("incDev"));
            item.inc.Button = uint.Parse(key.GetAttribute("incButton"));
            item.value = int.Parse(key.GetAttribute("value"));
            item.isShow = bool.Parse(key.GetAttribute("show"));
            item.isSoundNot = bool.Parse(key.GetAttribute("sound"));
        }
    }
}
