/*
 * Controls the pedal through a state file named in the PROPEDAL_STATE variable, opens it with the
 * start handshake done, and waits for answers of a given command. Tests must not run in parallel,
 * because they share this file and global device state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using PrileRia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The pedals of the stand-in in stubs/propedal, set through its state file.
static class TestPedal
{
    /// <summary>
    /// A new GUID per run keeps separate test runs from sharing a state file.
    /// </summary>
    static readonly string StateFile = Path.Combine(Path.GetTempPath(), "propedal-test-" + Guid.NewGuid() + ".txt");
    public static readonly string ImageFile = StateFile + ".fw";

    static TestPedal()
    {
        // Set in the static constructor, so it is in place before any Open call.
        Environment.SetEnvironmentVariable("PROPEDAL_STATE", StateFile);
        // Key settings go to a fresh temporary folder rather than a shared one.
        KeyEvent.SettingsFile = Path.Combine(Path.GetTempPath(), "propedal-test-" + Guid.NewGuid(), "keys.xml");
    }

    public static void SetState(string text)
    {
        File.WriteAllText(StateFile, text);
        // Gives the pedal 60 ms to read the new state.
        Thread.Sleep(60);
    }

    public static HidDevice Open()
    {
        // The last test's Dispose set this flag, so it is cleared before new device threads start.
        HidDevice.AllThreadStop = false;
        SetState("pedals 1\nbuild 23\n");
        HidDevice dev = HidDevice.FindHidDevices(new List<HidDevice>());
        Assert.NotNull(dev);
        Module1.ComFW_ProecessComStart(dev, WaitFor(dev, Cmds.COMMAND_START));
        return dev;
    }

    public static byte[] WaitFor(HidDevice dev, Cmds cmd)
    {
        // Messages of other commands are discarded, and after 5 seconds without a match the call
        // throws.
        DateTime end = DateTime.Now.AddSeconds(5);
        byte[] recvBytes;
        while (DateTime.Now < end)
        {
            if (dev.GetRecvMessage(out recvBytes) && recvBytes[0] == (byte)cmd)
                return recvBytes;
            Thread.Sleep(1);
        }
        throw new TimeoutException("no " + cmd);
    }
}

// Tests that open pedals end their communication threads.
public class PedalTestBase : IDisposable
{
    public void Dispose()
    {
        // xUnit disposes each test's class instance, so every test ends its device threads.
        HidDevice.AllThreadStop = true;
    }
}
