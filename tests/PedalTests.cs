/*
 * Drives a pedal through HidDevice and Module1 and checks what comes back: the firmware fields
 * filled by the start handshake, a config that is sent, saved and reloaded, value reports, the
 * error flag, CRC-32 and firmware upload. Each test opens its own device with TestPedal.Open and
 * reads answers with TestPedal.WaitFor, which drops any message whose first byte is not the wanted
 * command. Tests that change the pedal's stored config write the defaults back. PedalTestBase sets
 * HidDevice.AllThreadStop after each test, and Open clears it again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PrileRia;
using Xunit;

public class PedalTests : PedalTestBase
{
    [Fact]
    public void HandshakeFillsTheFirmwareInfo()
    {
        HidDevice dev = TestPedal.Open();
        Assert.Equal(23, dev.BuildNum);
        Assert.Equal(0x5A000001u, dev.SerialNum);
        Assert.Equal((ulong)new DateTime(2020, 5, 15).Ticks, dev.BuildDate);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void SentConfigComesBackFromThePedal(int calcType)
    {
        CALCTYPE type = (CALCTYPE)calcType;
        HidDevice dev = TestPedal.Open();
        Channel sent = new Channel(1);
        sent.CalibMin = 1000;
        sent.CalibMax = 60000;
        sent.DeadZoneMin = 150;
        sent.DeadZoneMax = 2500;
        sent.BreakOutputLimit = 900;
        sent.CalcType = type;
        sent.Exponent = 40000;
        sent.OnePointValue = 700;
        sent.OnePointOffset = 300;
        sent.MultiPointArray = new int[] { 5, 15, 25, 35, 45, 55, 65, 75, 85 };
        Module1.ComFW_SendConfig(dev, sent);
        dev.SendData(new byte[] { (byte)Cmds.COMMAND_SAVECONFIG });
        TestPedal.WaitFor(dev, Cmds.COMMAND_SAVECONFIG);
        dev.SendData(new byte[] { (byte)Cmds.COMMAND_LOADCONFIG });

        // Reloading may yield several LOADCONFIG answers, so answers are read until one has 1 in
        // byte 1.
        byte[] answer;
        do
            answer = TestPedal.WaitFor(dev, Cmds.COMMAND_LOADCONFIG);
        while (answer[1] != 1);
        Channel read = new Channel(1);
        Module1.ComFW_ProecessConfig(read, answer);
        // the pedal keeps its defaults for the other tests
        Module1.ComFW_SendConfig(dev, new Channel(1));
        dev.SendData(new byte[] { (byte)Cmds.COMMAND_SAVECONFIG });
        TestPedal.WaitFor(dev, Cmds.COMMAND_SAVECONFIG);

        // Fields shared by every calculation type are compared here, while the type-specific
        // values below are compared only for the matching type.
        Assert.Equal(new object[] { 1000, 60000, 150, 2500, 900, type }, new object[] { read.CalibMin, read.CalibMax, read.DeadZoneMin, read.DeadZoneMax, read.BreakOutputLimit, read.CalcType });
        if (type == CALCTYPE.CALCTYPE_Exponential)
            Assert.Equal(40000, read.Exponent);
        if (type == CALCTYPE.CALCTYPE_OnePoint)
            Assert.Equal(new[] { 700, 300 }, new[] { read.OnePointValue, read.OnePointOffset });
        if (type == CALCTYPE.CALCTYPE_MultiPoint)
            Assert.Equal(sent.MultiPointArray, read.MultiPointArray);
    }

    [Fact]
    public void MultiPointTenthSurvivesAnIndexChange()
    {
        Global.CurrentDevice = TestPedal.Open();
        using (MainForm form = new MainForm())
        {
            HidDevice dev = Global.CurrentDevice;
            foreach (string pedal in new[] { "Clutch", "Break", "Throttle" })
            {
                // Each pedal's multi-point index and value boxes are found by name, searching
                // nested controls too.
                NumericUpDown index = (NumericUpDown)form.Controls.Find("nud_" + pedal + "_MPindex", true)[0];
                NumericUpDown value = (NumericUpDown)form.Controls.Find("nud_" + pedal + "_MPvalue", true)[0];
                // 12.5 is entered at index 1, the index moves to 2 and back to 1, and the box must
                // show 12.5 again.
                value.Value = 12.5m;
                index.Value = 2;
                index.Value = 1;
                Assert.Equal(12.5m, value.Value);
            }
            // Index 1 is element 0 of each channel's MultiPointArray, and 12.5 is stored there as
            // 125.
            Assert.Equal(new[] { 125, 125, 125 }, new[] { dev.ClutchChannel.MultiPointArray[0], dev.BreakChannel.MultiPointArray[0], dev.ThrottleChannel.MultiPointArray[0] });
        }
        // Cleared so the shared global does not carry this device into later tests.
        Global.CurrentDevice = null;
    }

    [Fact]
    public unsafe void ValuesReportRaisesOnlyTheChangedChannels()
    {
        HidDevice dev = TestPedal.Open();
        TestPedal.SetState("pedals 1\nbrake 32768\n");
        byte[] values;
        // Value reports are skipped until byte 8 is 128, because earlier reports may still carry
        // the state written by Open.
        do
            values = TestPedal.WaitFor(dev, Cmds.COMMAND_VALUES);
        while (values[8] != 128);
        bool clutch = false, brake = false, throttle = false;
        // The three flags are passed by address, and ComFW_ProcessValues sets the flag of each
        // channel it changed.
        Module1.ComFW_ProcessValues(dev, values, &clutch, &brake, &throttle);

        Assert.Equal(new[] { false, true, false }, new[] { clutch, brake, throttle });
        Channel c = dev.BreakChannel;
        Assert.Equal(new[] { 32768, 32768, 32768 }, new[] { c.ChannelValue, c.ChannelValueDeadZone, c.ChannelValueCalculated });

        // a chart twice as wide as high draws the output line at half its 99 pixel high plot
        Panel box = new Panel { Width = 210, Height = 110 };
        // One panel serves as every GUI target, so its 210 by 110 size sets the chart size.
        c.guiInfo = new ChannelGUIInfo(box, box, box, box);
        Channel.SetChannelGUIInfo(c.guiInfo, c.guiInfo, c.guiInfo);
        using (Bitmap chart = new Bitmap(210, 110))
        {
            using (Graphics g = Graphics.FromImage(chart))
                c.PaintAdjustment(new PaintEventArgs(g, new Rectangle(0, 0, 210, 110)));
            // Column 160 and row 50 lie on the output line described above, which is expected in
            // the light grey 230, 230, 230.
            Assert.Equal(Color.FromArgb(230, 230, 230).ToArgb(), chart.GetPixel(160, 50).ToArgb());
        }
    }

    [Fact]
    public void UnpluggedPedalSetsHasError()
    {
        HidDevice dev = TestPedal.Open();
        TestPedal.SetState("pedals 0\n");
        // Leaves time for the device threads to notice that no pedal is plugged in.
        Thread.Sleep(200);
        Assert.True(dev.HasError);
    }

    [Fact]
    public unsafe void Crc32GivesTheStandardCheckValue()
    {
        // The buffer is pinned so that its address can go to crc32, which starts from 0xFFFFFFFF;
        // crc32end finishes the sum.
        fixed (byte* data = Encoding.ASCII.GetBytes("123456789"))
            Assert.Equal(0xCBF43926u, Module1.crc32end(Module1.crc32(data, 9, 0xFFFFFFFF)));
    }

    [Fact]
    public void FirmwareUpdateSendsEveryByte()
    {
        HidDevice dev = TestPedal.Open();
        // The bytes are (i * 7) mod 256, so a lost or reordered byte changes the image.
        dev.FWData = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
        Assert.True(Module1.ComFW_SendUpdateStart(dev));
        string result;
        // ComFW_ProcessUpdate returns null while the upload is still running and a message once it
        // ends.
        do
            result = Module1.ComFW_ProcessUpdate(dev, TestPedal.WaitFor(dev, Cmds.COMMAND_JOYINIT_SENDLIMITS2));
        while (result == null);

        Assert.Equal("Firmware update successful", result);
        // The pedal writes the received image to ImageFile, so it must match FWData byte for byte.
        Assert.Equal(dev.FWData, File.ReadAllBytes(TestPedal.ImageFile));
    }

    [Fact]
    public void FirmwareTheDeviceRefusesEndsWithTheError()
    {
        HidDevice dev = TestPedal.Open();
        // 200 KiB of zeros, which the device answers with a failure.
        dev.FWData = new byte[200 * 1024];
        Assert.True(Module1.ComFW_SendUpdateStart(dev));
        string result = Module1.ComFW_ProcessUpdate(dev, TestPedal.WaitFor(dev, Cmds.COMMAND_JOYINIT_SENDLIMITS2));
        Assert.StartsWith("Firmware update failed", result);
        // An empty image makes ComFW_SendUpdateStart return false.
        dev.FWData = new byte[0];
        Assert.False(Module1.ComFW_SendUpdateStart(dev));
    }
}
