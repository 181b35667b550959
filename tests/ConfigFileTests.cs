/*
 * Checks the pedal configuration file without hardware. A saved brake channel reads back through
 * LoadChannelV11 for each calculation type, and the older V10 element names are read. Numbers are
 * clamped, the load flags skip parts, and a multi-point list of the wrong length is refused.
 * LoadConfigPropedal answers a wrong root, version or model with a code.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using PrileRia;
using Xunit;

public class ConfigFileTests
{
    static HidDevice OfflineDevice()
    {
        // Creates the object without running any constructor, so every field stays zero or null
        // except the three channels set next.
        HidDevice dev = (HidDevice)FormatterServices.GetUninitializedObject(typeof(HidDevice));
        dev.ClutchChannel = new Channel(0);
        dev.BreakChannel = new Channel(1);
        dev.ThrottleChannel = new Channel(2);
        return dev;
    }

    static XmlNode Node(string xml)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        return doc.DocumentElement;
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void SavedFileReadsBackIntoTheSameChannel(int calcType)
    {
        CALCTYPE type = (CALCTYPE)calcType;
        HidDevice dev = OfflineDevice();
        Channel brake = dev.BreakChannel;
        brake.DeadZoneMin = 1234;
        brake.DeadZoneMax = 2500;
        brake.BreakOutputLimit = 800;
        brake.CalcType = type;
        brake.Exponent = 32767 + 4500;
        brake.OnePointValue = 620;
        brake.OnePointOffset = 310;
        brake.MultiPointArray = new int[] { 10, 20, 30, 40, 50, 60, 70, 80, 990 };
        string file = Path.GetTempFileName();
        Module1.SaveConfigPropedal(file, dev);

        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        Channel read = new Channel(1);
        // The saved root is WelveliaConfig with a Brake element; all five flags true load every
        // part.
        Module1.LoadChannelV11(doc.SelectSingleNode("WelveliaConfig/Brake"), read, true, true, true, true, true);

        Assert.Equal(new object[] { 1234, 2500, 800, type }, new object[] { read.DeadZoneMin, read.DeadZoneMax, read.BreakOutputLimit, read.CalcType });
        // Type-specific values are compared only for the type that uses them.
        if (type == CALCTYPE.CALCTYPE_Exponential)
            Assert.Equal(brake.Exponent, read.Exponent);
        if (type == CALCTYPE.CALCTYPE_OnePoint)
            Assert.Equal(new[] { 620, 310 }, new[] { read.OnePointValue, read.OnePointOffset });
        if (type == CALCTYPE.CALCTYPE_MultiPoint)
            Assert.Equal(brake.MultiPointArray, read.MultiPointArray);
    }

    [Fact]
    public void Version10BrakeNodesAreRead()
    {
        Channel c = new Channel(1);
        // Version 1.0 names the end dead zone MaxBreakForce and stores ExpValue as a signed offset
        // from 32767: -1500 becomes 31267.
        Module1.LoadChannelV10(Node("<Break><DeadZoneMin>100</DeadZoneMin><MaxBreakForce>2000</MaxBreakForce><BreakOutputLimit>700</BreakOutputLimit><CalcType>1</CalcType><ExpValue>-1500</ExpValue></Break>"), c, true, true, true, true, true);
        Assert.Equal(new object[] { 100, 2000, 700, CALCTYPE.CALCTYPE_Exponential, 32767 - 1500 }, new object[] { c.DeadZoneMin, c.DeadZoneMax, c.BreakOutputLimit, c.CalcType, c.Exponent });
    }

    [Fact]
    public void OutOfRangeNumbersAreClamped()
    {
        Channel c = new Channel(0);
        Module1.LoadChannelV11(Node("<Clutch><DeadZoneMin>-5</DeadZoneMin><DeadZoneMax>20000</DeadZoneMax><CalcType>2</CalcType><OnePointOffset>900</OnePointOffset><OnePointValue>-900</OnePointValue></Clutch>"), c, false, true, true, false, true);
        // -5 and -900 end at the low bounds 0 and 10, while 20000 and 900 end at the high bounds
        // 10000 and 990.
        Assert.Equal(new[] { 0, 10000, 990, 10 }, new[] { c.DeadZoneMin, c.DeadZoneMax, c.OnePointOffset, c.OnePointValue });
    }

    [Fact]
    public void UntickedPartsAreNotLoaded()
    {
        Channel c = new Channel(2);
        Module1.LoadChannelV11(Node("<Throttle><DeadZoneMin>300</DeadZoneMin><DeadZoneMax>400</DeadZoneMax><CalcType>1</CalcType><ExpValue>100</ExpValue></Throttle>"), c, false, false, true, false, false);
        // With this flag pattern only DeadZoneMax is taken; DeadZoneMin and CalcType keep a new
        // channel's 0 and Linear.
        Assert.Equal(new object[] { 0, 400, CALCTYPE.CALCTYPE_Linear }, new object[] { c.DeadZoneMin, c.DeadZoneMax, c.CalcType });
    }

    [Fact]
    public void MultiPointListWithoutNineValuesIsRefused()
    {
        Channel c = new Channel(0);
        // Two values instead of nine throw a plain Exception whose message says need 9;
        // Assert.Throws demands that exact type.
        Exception e = Assert.Throws<Exception>(() => Module1.LoadChannelV11(Node("<Clutch><CalcType>3</CalcType><Values><Value>1</Value><Value>2</Value></Values></Clutch>"), c, false, false, false, false, true));
        Assert.Contains("need 9", e.Message);
    }

    [Theory]
    [InlineData("<OtherConfig version=\"1.1\" model=\"propedal\"/>", 2)]
    [InlineData("<WelveliaConfig version=\"2.0\" model=\"propedal\"/>", 3)]
    [InlineData("<WelveliaConfig version=\"1.0\" model=\"prowheel\"/>", 4)]
    public void WrongRootVersionOrModelIsAnswered(string xml, int expected)
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, xml);
        // The file holds only a root, so each code comes from the root checks: 2 for another root
        // name, 3 for version 2.0, 4 for another model.
        Assert.Equal(expected, Module1.LoadConfigPropedal(file, OfflineDevice(), null));
    }
}
