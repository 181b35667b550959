/*
 * Polls the Windows multimedia joystick API for button presses. Each newly pressed button is
 * passed to the registered callbacks and to the key-event bindings, together with an id built from
 * the device's manufacturer and product ids. A per-device mask of the previous poll's buttons
 * turns the held state that joyGetPosEx reports into press edges, so presses are only detected
 * when the poll runs repeatedly.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PrileRia
{
    unsafe partial class Module1
    {
        [StructLayout(LayoutKind.Sequential)]
        internal struct JOYINFOEX
        {
            public uint dwSize, dwFlags, dwXpos, dwYpos, dwZpos, dwRpos, dwUpos, dwVpos;
            public uint dwButtons, dwButtonNumber, dwPOV, dwReserved1, dwReserved2;
        }

        /// <summary>
        /// Only the leading manufacturer and product ids are read; the fixed buffer pads the struct
        /// to the size that joyGetDevCapsW is told it may fill.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct JOYCAPSW
        {
            public ushort wMid;
            public ushort wPid;
            public fixed byte rest[724];
        }

        [DllImport("winmm.dll")]
        internal static extern uint joyGetNumDevs();

        [DllImport("winmm.dll")]
        internal static extern uint joyGetDevCapsW(uint uJoyID, JOYCAPSW* pjc, uint cbjc);

        [DllImport("winmm.dll")]
        internal static extern uint joyGetPosEx(uint uJoyID, JOYINFOEX* pji);

        /// <summary>
        /// Holds the previous button mask for each joystick id; its length also caps how many ids
        /// are polled.
        /// </summary>
        private static readonly uint[] joyButtons = new uint[16];

        internal static void AddJoystickInputEventCallback(JoystickEventCallbackT cb)
        {
            GlobalJoy.eventCallbackList.Add(cb);
        }

        // Polls the wheels; each button that goes down is handed to the callbacks and to the settings bound to it.
        internal static void ProcJoystickInputRawInput()
        {
            uint count = System.Math.Min(joyGetNumDevs(), (uint)joyButtons.Length);
            for (uint id = 0; id < count; id++)
            {
                JOYINFOEX info = new JOYINFOEX();
                info.dwSize = (uint)sizeof(JOYINFOEX);
                info.dwFlags = 0x80;  // JOY_RETURNBUTTONS
                // A nonzero result means the read failed. All buttons are then treated as up, so
                // any buttons still held when the device answers again count as new presses.
                if (joyGetPosEx(id, &info) != 0)
                    info.dwButtons = 0;
                // Keeps the bits that are set now but were not set in the previous poll, e.g.
                // previous 0b0101 and current 0b0110 give 0b0010, which is button 2.
                uint pressed = info.dwButtons & ~joyButtons[id];
                joyButtons[id] = info.dwButtons;
                if (pressed == 0)
                    continue;

                JOYCAPSW caps;
                joyGetDevCapsW(id, &caps, (uint)sizeof(JOYCAPSW));
                // The manufacturer id goes in the high 16 bits and the product id in the low 16
                // bits.
                uint DevPVID = ((uint)caps.wMid << 16) | caps.wPid;
                for (int bit = 0; bit < 32; bit++)
                {
                    if ((pressed & (1u << bit)) == 0)
                        continue;
                    // Callbacks receive each press before the key bindings do. Button numbers are
                    // 1-based, so bit 0 is reported as button 1.
                    foreach (JoystickEventCallbackT cb in GlobalJoy.eventCallbackList)
                        cb(DevPVID, (uint)bit + 1);
                    KeyEvent.Press(DevPVID, (uint)bit + 1);
                }
            }
        }
    }
}
