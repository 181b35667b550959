/*
 * Defines the one-byte command codes exchanged with the pedal firmware and the static fields that
 * forms share: the selected device, the list of found devices, tab bookkeeping and the single open
 * update, key and actual-config windows.
 */
using System.Collections.Generic;

namespace PrileRia
{
    /// <summary>
    /// Members have no explicit values, so COMMAND_START is 0 and each later member is one higher;
    /// inserting or reordering members changes the byte MainForm.ProcessCommand matches and the
    /// byte ProcessComStart sends.
    /// </summary>
    internal enum Cmds : byte
    {
        COMMAND_START,
        COMMAND_DATA,
        COMMAND_DATA_END,
        COMMAND_LOADCONFIG,
        COMMAND_SAVECONFIG,
        COMMAND_SENDCONFIG,
        COMMAND_SENDCONFIG_SUCCESS,
        COMMAND_SENDCONFIG_INVALIDTYPE,
        COMMAND_SENDUPDATE,
        COMMAND_SENDUPDATE_SUCCESS,
        COMMAND_SENDUPDATE_END,
        COMMAND_SENDUPDATE_END_SUCCESS,
        COMMAND_SENDUPDATE_ERROR,
        COMMAND_SENDUPDATE_ERROR_LOGIC,
        COMMAND_VALUES,
        COMMAND_JOYINIT_SENDMAX,
        COMMAND_JOYINIT_SENDMIN,
        COMMAND_JOYINIT_SENDLIMITS,
        COMMAND_JOYINIT_GOODDATA,
        COMMAND_JOYINIT_NOTCALIBRATED,
        COMMAND_JOYINIT_END,
        COMMAND_JOYCALIB_PRESSAXIS,
        COMMAND_JOYCALIB_LETGOAXIS,
        COMMAND_JOYCALIB_BUILDCALIBMINDATA,
        COMMAND_JOYCALIB_SENDCALIBMINDATA,
        COMMAND_JOYCALIB_BUILDCALIBMAXDATA,
        COMMAND_JOYCALIB_SENDCALIBMAXDATA,
        COMMAND_JOYINIT_RETURNMAX,
        COMMAND_JOYINIT_RETURNMIN,
        COMMAND_JOYINIT_BUILDLIMITS,
        COMMAND_JOYINIT_SENDLIMITS2
    }

    class Global
    {
        public static HidDevice CurrentDevice = null;
        public static List<HidDevice> HidDevList = new List<HidDevice>();
        public static bool FirstSearch = false;
        public static bool ShowMessageLoadFromFW = false;
        /// <summary>
        /// Only ever incremented, so tab titles keep counting up after devices leave.
        /// </summary>
        public static int NumDeviceCounter = 0;
        /// <summary>
        /// -1 means no page has been filled yet, so the first selection always refreshes the
        /// controls.
        /// </summary>
        public static int OldPageIndex = -1;
        public static UpdateProgressForm updateForm = null;
    }

    class GlobalKeyForm
    {
        public static KeyForm keyform = null;
    }

    class GlobalHelper
    {
        public static ActualConfigForm actualconfigform = null;
    }

    class GlobalResources
    {
        public static System.Drawing.Image middleImg;
        public static System.Drawing.Image topImg;
    }
}
