using System.Windows.Forms;





internal class KeyEventItem
{
    public readonly KeyType dec = new KeyType();
    public readonly KeyType inc = new KeyType();

    public KeyEventType type;
    public int value;
    public bool isShow;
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

    public static KeyEventItem[] keyEventList = new KeyEventItem[] { 
        new KeyEventItem(KeyEventType.MAXBRAKE, "_maxbrakeforce_"), 
        new KeyEventItem(KeyEventType.BODY, "_brakeoutputlimit_"), 
        new KeyEventItem(KeyEventType.EXPTHROTTLE, "_expthrotle_"), 
        new KeyEventItem(KeyEventType.EXPBRAKE, "_expbrake_"), 
        new KeyEventItem(KeyEventType.EXPCLUTCH, "_expclutch_"), 
        new KeyEventItem(KeyEventType.OPCLUTCHUD, "_opclutchUD_"), 
        new KeyEventItem(KeyEventType.OPCLUTCHLR, "_opclutchLR_") };
}
