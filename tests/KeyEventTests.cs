/*
 * Exercises the wheel-button settings: a save and load round trip, and a bound button moving the
 * brake output limit through raw joystick input. It also covers the value each key entry reports
 * and KeyForm binding a button to the box in focus. State lives in statics of GlobalKeyF, KeyEvent
 * and Global, so tests reset bindings and clear CurrentDevice or currentTb afterwards.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PrileRia;
using Xunit;

public class KeyEventTests : PedalTestBase
{
    /// <summary>
    /// Shown in hex without a prefix in binding text, as the expected strings read.
    /// </summary>
    const uint Wheel = 0x12095751;

    /// <summary>
    /// Clears both bindings and the step of every entry; overlay and sound flags are left as they
    /// are.
    /// </summary>
    static void ResetKeys()
    {
        foreach (KeyEventItem item in GlobalKeyF.keyEventList)
        {
            KeyEvent.SetKeyDec(item.type, new KeyType());
            KeyEvent.SetKeyInc(item.type, new KeyType());
            KeyEvent.SetValue(item.type, 0);
        }
    }

    [Fact]
    public void SettingsSavedAreLoadedBackUnchanged()
    {
        ResetKeys();
        KeyEvent.SetKeyInc(KeyEventType.BRAKE_OUT_LIMIT, new KeyType { DevPVID = Wheel, Button = 3 });
        KeyEvent.SetKeyDec(KeyEventType.CLUTCH_EXP, new KeyType { DevPVID = Wheel, Button = 7 });
        KeyEvent.SetValue(KeyEventType.BRAKE_OUT_LIMIT, 500);
        KeyEvent.SetShow(KeyEventType.BRAKE_OUT_LIMIT, true);
        KeyEvent.SetSoundNot(KeyEventType.CLUTCH_EXP, true);
        Module1.GuiScale_Set(150);

        // The in-memory state is overwritten here, so Load has to bring back everything set above.
        ResetKeys();
        KeyEvent.SetShow(KeyEventType.BRAKE_OUT_LIMIT, false);
        KeyEvent.SetSoundNot(KeyEventType.CLUTCH_EXP, false);
        Module1.GUIScaleValue = 100;
        KeyEvent.Load();

        Assert.Equal("Joy 12095751 button 3", KeyEvent.GetKeyInc(KeyEventType.BRAKE_OUT_LIMIT).ToString());
        Assert.Equal("Joy 12095751 button 7", KeyEvent.GetKeyDec(KeyEventType.CLUTCH_EXP).ToString());
        Assert.Equal(500, KeyEvent.GetValue(KeyEventType.BRAKE_OUT_LIMIT));
        // Index 1 of the list is the BRAKE_OUT_LIMIT entry.
        Assert.True(GlobalKeyF.keyEventList[1].isShow);
        Assert.True(KeyEvent.IsSoundNot(KeyEventType.CLUTCH_EXP));
        Assert.Equal(150u, Module1.GuiScale_Get());
    }

    [Fact]
    public void WheelButtonMovesItsSettingByItsStepWithinTheControlsBounds()
    {
        ResetKeys();
        Global.CurrentDevice = TestPedal.Open();
        // The form is built because its constructor registers the joystick and key callbacks the
        // button path goes through.
        using (MainForm form = new MainForm())
        {
            KeyEvent.SetKeyDec(KeyEventType.BRAKE_OUT_LIMIT, new KeyType { DevPVID = Wheel, Button = 3 });
            KeyEvent.SetKeyInc(KeyEventType.BRAKE_OUT_LIMIT, new KeyType { DevPVID = Wheel, Button = 4 });
            KeyEvent.SetValue(KeyEventType.BRAKE_OUT_LIMIT, 500);
            Channel brake = Global.CurrentDevice.BreakChannel;

            foreach (string button in new[] { "3", "3", "4", "4", "4" })
            {
                // Each press is followed by a release state so it counts once. Two decreases keep
                // the limit below 1000; three increases then stop at 1000, and one decrease from
                // there gives 950.
                TestPedal.SetState("pedals 1\nbuttons " + button + "\n");
                Module1.ProcJoystickInputRawInput();
                TestPedal.SetState("pedals 1\n");
                Module1.ProcJoystickInputRawInput();
                if (button == "3")
                    Assert.NotEqual(1000, brake.BreakOutputLimit);
            }
            Assert.Equal(1000, brake.BreakOutputLimit);

            // No release follows, so this single press is the only change measured.
            TestPedal.SetState("pedals 1\nbuttons 3\n");
            Module1.ProcJoystickInputRawInput();
            Assert.Equal(950, brake.BreakOutputLimit);
        }
        Global.CurrentDevice = null;
    }

    [Fact]
    public void KeyConfigValueOfEachEntry()
    {
        Global.CurrentDevice = TestPedal.Open();
        HidDevice dev = Global.CurrentDevice;
        dev.BreakChannel.DeadZoneMax = 2500;
        dev.BreakChannel.BreakOutputLimit = 850;
        dev.ThrottleChannel.Exponent = 32767 + 1500;
        dev.BreakChannel.Exponent = 32767 - 2000;
        dev.ClutchChannel.Exponent = 32767 + 500;
        dev.ClutchChannel.OnePointValue = 650;
        dev.ClutchChannel.OnePointOffset = 420;
        // Expected by entry order: 100 - 2500/100 = 75, 850/10 = 85, exponents (value -
        // 32767)/1000 giving 1.5, -2 and 0.5, and one-point tenths less 50 giving 15 from 650 and
        // -8 from 420.
        float[] expected = { 75f, 85f, 1.5f, -2f, 0.5f, 15f, -8f };
        for (int i = 0; i < expected.Length; i++)
            Assert.Equal(expected[i], Module1.GetKeyConfigValue(GlobalKeyF.keyEventList[i].type), 3);
        Global.CurrentDevice = null;
        // With no device selected the value is NaN.
        Assert.True(float.IsNaN(Module1.GetKeyConfigValue(KeyEventType.BRAKE_EXP)));
    }

    [Fact]
    public void DecreaseAndIncreaseBoxesBindTheirOwnButton()
    {
        ResetKeys();
        using (KeyForm form = new KeyForm())
        {
            TextBox dec = (TextBox)form.Controls["tb_expbrake_DEC"];
            TextBox inc = (TextBox)form.Controls["tb_expbrake_INC"];
            // The form is never shown, so focus events don't fire and the target box is set
            // directly.
            GlobalKeyF.currentTb = dec;
            form.JoystickEvent(Wheel, 5);
            GlobalKeyF.currentTb = inc;
            form.JoystickEvent(Wheel, 6);

            Assert.Equal(5u, KeyEvent.GetKeyDec(KeyEventType.BRAKE_EXP).Button);
            Assert.Equal(6u, KeyEvent.GetKeyInc(KeyEventType.BRAKE_EXP).Button);
            Assert.Equal("Joy 12095751 button 6", inc.Text);
        }
        GlobalKeyF.currentTb = null;
    }
}
