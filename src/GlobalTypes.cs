/*
 * Shared types: curve kinds stored as byte values, the sizes of four controls captured when a
 * ChannelGUIInfo is built, the callback shape for joystick events, and the unmanaged record for
 * one opened HID interface, whose fields are raw pointers and handles.
 */
using System.Drawing;
using System.Windows.Forms;

internal enum CALCTYPE : byte
{
    CALCTYPE_Linear = 0,
    CALCTYPE_Exponential = 1,
    CALCTYPE_OnePoint = 2,
    CALCTYPE_MultiPoint = 3
}

internal class ChannelGUIInfo
{
    public Point DeadZoneGUISize;
    public Point InputGUISize;
    public Point OutputGUISize;
    public Point AdjustmentGUISize;

    /// <summary>
    /// Each Point stores the width in X and the height in Y. They are copied once, so later resizes
    /// of the controls are not reflected.
    /// </summary>
    public ChannelGUIInfo(Control DeadZone, Control Input, Control Output, Control Adjustment)
    {
        this.DeadZoneGUISize = new Point(DeadZone.Width, DeadZone.Height);
        this.InputGUISize = new Point(Input.Width, Input.Height);
        this.OutputGUISize = new Point(Output.Width, Output.Height);
        this.AdjustmentGUISize = new Point(Adjustment.Width, Adjustment.Height);
    }
}

internal delegate void JoystickEventCallbackT(uint DevPVID, uint butt);

internal unsafe struct _HID_DEVICE
{
    public char* DevicePath;
    public void* Handle;
    public _HIDP_PREPARSED_DATA* Ppd;
    public void* InputReportBuffer;
    public void* InputData;
    public void* OutputReportBuffer;
    public void* OutputData;
    public void* OverlappedEvent;
}

internal struct _HIDP_PREPARSED_DATA
{
}
