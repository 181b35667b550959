/*
 * Holds the state and tuning of three pedal channels and paints them into Windows Forms panels
 * with GDI+. The paint methods scale raw readings to pixels and draw the chosen response curve.
 * Each Channel takes its panel sizes from the static ChannelGlobal when it is built, and paints
 * with the brushes and pens stored there. So SetChannelGUIInfo has to run before channels are
 * built or painted. HidDevice owns one channel per index 0, 1 and 2, and starts a background
 * thread in its constructor. It passes byte messages to and from that thread through two
 * concurrent queues, each paired with a Win32 event handle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Threading;

/// <summary>
/// One pedal's readings and the settings that shape its output. The paint code treats readings and
/// calibration as values on a 0–65535 scale, dead zones as parts of 10000 of the calibrated range,
/// and output limit and curve points as parts of 1000.
/// </summary>
internal class Channel
{
    /// <summary>
    /// All three readings are painted against a full scale of 65535. The raw value fills the
    /// dead-zone bar, the dead-zone value fills the input bar and the X crosshair, and the
    /// calculated value fills the output bar and the Y crosshair.
    /// </summary>
    public int ChannelValue;
    public int ChannelValueDeadZone;
    public int ChannelValueCalculated;
    public int CalibMin;
    public int CalibMax;
    public int DeadZoneMin;
    public int DeadZoneMax;
    public int BreakOutputLimit;
    public CALCTYPE CalcType;
    public int Exponent;
    public int OnePointValue;
    public int OnePointOffset;
    public int[] MultiPointArray;
    /// <summary>
    /// Index into MultiPointArray of the point highlighted by PaintAdjustment. Any value outside
    /// 0..8 leaves the highlight at the plot's top-left corner.
    /// </summary>
    public int selected;
    public ChannelGUIInfo guiInfo;

    private int _ChannelIndex;
    public int ChannelIndex
    {
        get
        {
            return this._ChannelIndex;
        }
    }

    /// <summary>
    /// guiInfo is read from ChannelGlobal only here, so a later SetChannelGUIInfo call does not
    /// reach channels that already exist. Index 1 takes ch2, index 2 takes ch3, and every other
    /// index, including negative ones, takes ch1.
    /// </summary>
    public Channel(int ChannelIndex)
    {
        this.ChannelValue = 0;
        this.ChannelValueDeadZone = 0;
        this.ChannelValueCalculated = 0;

        this._ChannelIndex = ChannelIndex;
        if (ChannelIndex == 2)
        {
            this.guiInfo = ChannelGlobal.ch3;
        }
        else if (ChannelIndex == 1)
        {
            this.guiInfo = ChannelGlobal.ch2;
        }
        else
        {
            this.guiInfo = ChannelGlobal.ch1;
        }

        this.ResetDefault();
    }

    /// <summary>
    /// Fills the shared GUI sizes and creates the brushes and pens that every paint method reads
    /// from ChannelGlobal. Until this has run, those fields are null.
    /// </summary>
    public static void SetChannelGUIInfo(ChannelGUIInfo ch1, ChannelGUIInfo ch2, ChannelGUIInfo ch3)
    {
        ChannelGlobal.ch1 = ch1;
        ChannelGlobal.ch2 = ch2;
        ChannelGlobal.ch3 = ch3;
        ChannelGlobal.Gray = new SolidBrush(Color.FromArgb(255, 230, 230, 230));
        ChannelGlobal.LightBlue = new SolidBrush(Color.FromArgb(255, 54, 182, 227));
        ChannelGlobal.CoverBlack = new SolidBrush(Color.FromArgb(60, 0, 0, 0));
        ChannelGlobal.LightBlueSelect = new SolidBrush(Color.FromArgb(255, 54, 220, 120));
        ChannelGlobal.LinePen = new Pen(ChannelGlobal.LightBlue, 2);
        ChannelGlobal.GrayLinePen = new Pen(ChannelGlobal.Gray, 2);
    }

    /// <summary>
    /// Defaults give the full calibration range, no dead zone, an output limit of 1000/1000 and a
    /// linear curve. Exponent 32767 maps to power 1 in PaintAdjustment. The multipoint values
    /// 100..900 sit on the straight diagonal, because point i is drawn at x=(i+1)/10 of the width.
    /// </summary>
    public void ResetDefault()
    {
        this.CalibMin = 0;
        this.CalibMax = 65535;
        this.DeadZoneMin = 0;
        this.DeadZoneMax = 0;
        this.BreakOutputLimit = 1000;

        this.CalcType = CALCTYPE.CALCTYPE_Linear;
        this.Exponent = 32767;
        this.OnePointValue = 500;
        this.OnePointOffset = 500;
        this.MultiPointArray = new int[] { 100, 200, 300, 400, 500, 600, 700, 800, 900 };
        this.selected = 0;
    }

    /// <summary>
    /// Draws the layers in order: a gray background, a blue bar for the raw value, dark covers over
    /// both dead zones, then the text centered on top.
    /// </summary>
    public void PaintDeadZone(PaintEventArgs e)
    {
        Graphics g = e.Graphics;

        Brush whiteCover = ChannelGlobal.Gray;
        Brush blueCover = ChannelGlobal.LightBlue;
        Brush blackCover = ChannelGlobal.CoverBlack;

        int DispRange = this.CalibMax - this.CalibMin;
        // Example: CalibMin 0, CalibMax 65535, DeadZoneMin 500 gives 500/10000*65535 = 3276.75. On
        // a 300-pixel panel that is 3276.75/(65535/300) = 15 pixels of cover.
        float MinDeadZone = (float)this.DeadZoneMin / 10000 * DispRange;
        float MaxDeadZone = (float)this.DeadZoneMax / 10000 * DispRange;

        g.FillRectangle(whiteCover, 0, 0, this.guiInfo.DeadZoneGUISize.X, this.guiInfo.DeadZoneGUISize.Y);

        g.FillRectangle(blueCover, 0, 0, (int)(this.ChannelValue / (65535f / this.guiInfo.DeadZoneGUISize.X)), this.guiInfo.DeadZoneGUISize.Y);

        float MinDeadValue = this.CalibMin + MinDeadZone;
        g.FillRectangle(blackCover, 0, 0, (int)(MinDeadValue / (65535f / this.guiInfo.DeadZoneGUISize.X)), this.guiInfo.DeadZoneGUISize.Y);

        float MaxDeadValue = this.CalibMax - MaxDeadZone;
        float xPos = MaxDeadValue / (65535f / this.guiInfo.DeadZoneGUISize.X);
        // The width is the whole panel width, so from any start the cover reaches the right edge.
        g.FillRectangle(blackCover, (int)xPos, 0, this.guiInfo.DeadZoneGUISize.X, this.guiInfo.DeadZoneGUISize.Y);

        Font fontName = new Font("Arial", 13, FontStyle.Bold);
         
        string InforString = "";
        // Dividing by 655.35 (65535/100) turns the value into a percentage. Example: 32767 gives
        // "50.00% - 32767 (RAW: …)".
        float percentStrDispZoneInput = this.ChannelValueDeadZone / 655.35f;
        InforString += percentStrDispZoneInput.ToString("0.00") + "% - ";
        InforString += this.ChannelValueDeadZone;
        InforString += " (RAW: " + this.ChannelValue + ")";

        StringFormat drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        g.DrawString(InforString, fontName, Brushes.Black, this.guiInfo.DeadZoneGUISize.X * 0.5f, 2, drawFormat);
        fontName.Dispose();
        drawFormat.Dispose();
    }

    public void PaintInput(PaintEventArgs e)
    {
        Graphics g = e.Graphics;

        Brush blueCover = ChannelGlobal.LightBlue;
        // The bar width is proportional to the dead-zone value. Example: 32767 on a 200-pixel
        // panel gives 99 pixels.
        g.FillRectangle(blueCover, 0, 0, (int)(this.ChannelValueDeadZone / (65535f / this.guiInfo.InputGUISize.X)), this.guiInfo.InputGUISize.Y);
    }

    public void PaintOutput(PaintEventArgs e)
    {
        Graphics g = e.Graphics;

        Brush blueCover = ChannelGlobal.LightBlue;
        // Fills upward from the bottom. Example: height 200 and value 32767 give 99, so yPos is
        // -100 and the fill starts at y=100. A value of 0 still shows a 1-pixel row at the bottom.
        int yPos = -1 - (int)(this.ChannelValueCalculated / (65535f / this.guiInfo.OutputGUISize.Y));
        g.FillRectangle(blueCover, 0, this.guiInfo.OutputGUISize.Y + yPos, this.guiInfo.OutputGUISize.X, this.guiInfo.OutputGUISize.Y);
    }

    public void PaintAdjustment(PaintEventArgs e)
    {
        Point paintBox = this.guiInfo.AdjustmentGUISize;

        Brush blueCover = ChannelGlobal.LightBlue;
        Brush selectColor = ChannelGlobal.LightBlueSelect;

        Pen blueLine = ChannelGlobal.LinePen;
        Pen whiteLine = ChannelGlobal.GrayLinePen;

        Graphics graph = e.Graphics;

        // The plot is inset 10 pixels on the left and 11 at the bottom, which leaves room for the
        // tick marks drawn outside it.
        Rectangle rect = new Rectangle(10, 0, paintBox.X - 11, paintBox.Y - 11);
        using (Pen rectPen = new Pen(Color.Black)) graph.DrawRectangle(rectPen, rect);

        // The plot is split into 10 divisions per axis, which gives 11 ticks. Ticks 0, 5 and 10
        // are 10 pixels long and the rest are 5.
        float y_div = rect.Height / 10f;
        float x_div = rect.Width / 10f;
        Pen blackPen = new Pen(Color.Black);
        for (int i = 0; i < 11; i += 1)
        {
            switch (i)
            {
                case 0:
                case 5:
                case 10:
                    {
                        int result = (int)(i * y_div);
                        // long tick on the left side of the rectangle
                        graph.DrawLine(blackPen, rect.X - 10, result, rect.X, result);
                        // Bottom ticks hang below the plot's lower edge in the same long and short
                        // pattern.
                        int result_x = (int)(i * x_div);
                        graph.DrawLine(blackPen, rect.X + result_x, rect.Height, rect.X + result_x, rect.Height + 10);
                        break;
                    }
                default:
                    {
                        int result = (int)(i * y_div);
                        // short tick on the left side of the rectangle
                        graph.DrawLine(blackPen, rect.X - 5, result, rect.X, result);
                        int result_x = (int)(i * x_div);
                        graph.DrawLine(blackPen, rect.X + result_x, rect.Height, rect.X + result_x, rect.Height + 5);
                        break;
                    }
            }
        }
        blackPen.Dispose();

        // Saving the state lets Restore at the end undo the clip, the translation and the
        // antialiasing, so later drawing on this Graphics is unaffected.
        System.Drawing.Drawing2D.GraphicsState state = graph.Save();
        // The clip covers only the plot's interior, so curves and crosshairs cannot draw over the
        // border or the ticks.
        Rectangle clipRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 1, rect.Height - 1);
        using (Region clipRegion = new Region(clipRect)) graph.Clip = clipRegion;

        graph.TranslateTransform(rect.X, rect.Y);
        graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        // The output limit sets the curve's right-hand end height. Example: BreakOutputLimit 800
        // and height 200 give a length of 160, so the end point sits at y=40.
        int breakLimitLength = (int)(this.BreakOutputLimit / 1000f * rect.Height);
        int breakLimitPos = rect.Height - breakLimitLength;

        float fBreakOutputLimit = (float)this.BreakOutputLimit / 1000;
        if (this.CalcType == CALCTYPE.CALCTYPE_Linear)
        {
            graph.DrawLine(blueLine, 0, rect.Height, rect.Width, breakLimitPos);
            graph.FillEllipse(blueCover, -3, rect.Height - 3, 6, 6);
            graph.FillEllipse(blueCover, rect.Width - 3, breakLimitPos - 3, 6, 6);
        }

        if (this.CalcType == CALCTYPE.CALCTYPE_Exponential)
        {
            // Exponent is centered on 32767. Example: 42767 gives 10, which becomes power 2. 22767
            // gives -10, which becomes 1/(1+1) = 0.5. 32767 gives power 1.
            float exp = ((float)this.Exponent - 32767) / 1000f;
            if (exp >= 0)
            {
                exp = (((exp / 10f) + 1f));
            }
            else
            {
                exp = (1f / ((1f - (exp / 10f))));
            }

            Point lastPoint = new Point(0, rect.Height);
            for (int i = 1; i < rect.Width; i++)
            {
                double expBottom = Math.Pow(rect.Height, exp);
                // Evaluates i^exp * height^(1-exp), scaled by the output limit. It is drawn as
                // short line segments one pixel apart.
                double exp_i = Math.Pow(i, exp) / (expBottom / rect.Height) * fBreakOutputLimit;
                Point newPoint = new Point(i, rect.Height - (int)exp_i);
                graph.DrawLine(blueLine, lastPoint, newPoint);
                lastPoint = newPoint;
            }
            graph.FillEllipse(blueCover, -3, rect.Height - 3, 6, 6);
            graph.FillEllipse(blueCover, rect.Width - 3, breakLimitPos - 3, 6, 6);
        }

        if (this.CalcType == CALCTYPE.CALCTYPE_OnePoint)
        {
            Point tip = new Point(0, rect.Height);
            Point peakPoint = new Point(rect.Width, breakLimitPos);

            // Example: defaults 500/500, limit 1000, plot 300×200 put the peak at (150, 100). The
            // curve is two lines from the bottom-left corner through the peak to the limit point.
            int peakInput = (int)(this.OnePointValue / 1000f * rect.Height * fBreakOutputLimit);

            Point peakPos = new Point((int)(this.OnePointOffset / 1000f * rect.Width), rect.Height - peakInput);

            graph.DrawLine(blueLine, peakPos, tip);
            graph.DrawLine(blueLine, peakPos, peakPoint);

            // draw start and end point
            graph.FillEllipse(blueCover, -3, rect.Height - 3, 6, 6);
            graph.FillEllipse(blueCover, rect.Width - 3, breakLimitPos - 3, 6, 6);
            // draw center point
            graph.FillEllipse(selectColor, peakPos.X - 3, peakPos.Y - 3, 6, 6);
        }

        if (this.CalcType == CALCTYPE.CALCTYPE_MultiPoint)
        {
            Point lastPoint = new Point(0, rect.Height);
            Point selectedPoint = new Point();
            for (int i = 0; i < 9; i++)
            {
                // Example: value 500 with limit 1000 gives 1-0.5, so the point sits at half
                // height. Nine points at x = 1..9 tenths of the width, plus the two ends, make ten
                // segments.
                float centerHeight = 1f - this.MultiPointArray[i] * fBreakOutputLimit / 1000f;
                Point newPoint = new Point((int)((i + 1) * x_div), (int)(rect.Height * centerHeight));
                graph.DrawLine(blueLine, lastPoint, newPoint);
                lastPoint = newPoint;
                if (this.selected == i)
                {
                    selectedPoint = newPoint;
                }
                graph.FillEllipse(blueCover, newPoint.X - 3, newPoint.Y - 3, 6, 6);
            }
            Point endPoint = new Point(rect.Width, breakLimitPos);
            graph.DrawLine(blueLine, lastPoint, endPoint);
            // draw start and end point
            graph.FillEllipse(blueCover, -3, rect.Height - 3, 6, 6);
            graph.FillEllipse(blueCover, rect.Width - 3, breakLimitPos - 3, 6, 6);

            // draw center point
            graph.FillEllipse(selectColor, selectedPoint.X - 3, selectedPoint.Y - 3, 6, 6);
        }

        // The crosshair pairs the dead-zone input (X) with the calculated output (Y), both scaled
        // from 65535 to the plot size.
        int xPos = (int)(this.ChannelValueDeadZone / (65535f / rect.Width));
        int yPos = (int)(this.ChannelValueCalculated / (65535f / rect.Height));
        int outposY = rect.Height - yPos;

        graph.DrawLine(whiteLine, xPos, 0, xPos, rect.Height);

        graph.DrawLine(whiteLine, 0, outposY, rect.Width, outposY);

        graph.Restore(state);
    }
}

/// <summary>
/// Statics shared by every Channel. All of them stay null until Channel.SetChannelGUIInfo assigns
/// them.
/// </summary>
internal class ChannelGlobal
{
    public static ChannelGUIInfo ch1;
    public static ChannelGUIInfo ch2;
    public static ChannelGUIInfo ch3;

    public static SolidBrush Gray;
    public static SolidBrush LightBlue;
    public static SolidBrush CoverBlack;
    public static SolidBrush LightBlueSelect;

    public static Pen LinePen;
    public static Pen GrayLinePen;
}

internal partial class HidDevice
{
    public static bool AllThreadStop = false;
    /// <summary>
    /// Largest payload SendData accepts. Queued buffers are one byte longer to hold the leading
    /// zero byte.
    /// </summary>
    private int MESSAGESIZEVALID = 64;

    private Thread thread;

    /// <summary>
    /// Shared between the calling thread and the communication thread, which is why concurrent
    /// queues are used.
    /// </summary>
    readonly private ConcurrentQueue<byte[]> QueueSend = new ConcurrentQueue<byte[]>();
    readonly private ConcurrentQueue<byte[]> QueueRecv = new ConcurrentQueue<byte[]>();

    private unsafe void* EventQueueSend;
    private unsafe void* EventQueueRecv;

    private unsafe void* DeviceHandle;
    private string DevPath;

    public Channel ClutchChannel;
    public Channel BreakChannel;
    public Channel ThrottleChannel;

    public bool HasError = false;

    public uint SerialNum;
    public ushort BuildNum;
    public ulong BuildDate;

    public byte[] FWData;
    public int FWDataSendPos;

    /// <summary>
    /// The channels are created before the thread starts, so they already exist when
    /// DeviceCommunicationThread first runs.
    /// </summary>
    unsafe private HidDevice(void* DeviceHandle_p, string DevPath_p)
    {
        // The arguments ask for manual-reset events that start unsignaled.
        this.EventQueueSend = CreateEventW(0, 1, 0, 0);
        this.EventQueueRecv = CreateEventW(0, 1, 0, 0);
        this.DeviceHandle = DeviceHandle_p;
        this.DevPath = DevPath_p;
        this.ClutchChannel = new Channel(0);
        this.BreakChannel = new Channel(1);
        this.ThrottleChannel = new Channel(2);
        this.thread = new Thread(DeviceCommunicationThread);
        this.thread.Start();
    }

    /// <summary>
    /// Arrays longer than 64 bytes are dropped without error.
    /// </summary>
    unsafe public void SendData(byte[] sendArray)
    {
        if (sendArray.Length <= this.MESSAGESIZEVALID)
        {
            // The new array is zero-filled. Example: a 10-byte message lands in bytes 1..10, and
            // bytes 11..64 stay 0.
            byte[] array = new byte[this.MESSAGESIZEVALID + 1];
            array[0] = 0;
            sendArray.CopyTo(array, 1);

            this.QueueSend.Enqueue(array);
            // The event is signaled after the enqueue, so a thread woken by it finds the buffer
            // already queued.
            SetEvent(EventQueueSend);
        }
    }

    /// <summary>
    /// Non-blocking: it checks the queue first, then polls the receive event.
    /// </summary>
    unsafe public bool CheckRecvMessage()
    {
        if (!(this.QueueRecv.IsEmpty))
        {
            return true;
        }

        // A zero timeout returns at once. 0x102 is WAIT_TIMEOUT, meaning not signaled. 0 means
        // signaled, and any other result is reported as false.
        uint result = WaitForSingleObject(this.EventQueueRecv, 0);
        if (result == 0x102)
        {
            return false;
        }

        return (result == 0);
    }

    /// <summary>
    /// Never blocks. When the queue is empty it returns false with recvBytes null.
    /// </summary>
    unsafe public bool GetRecvMessage(out byte[] recvBytes)
    {
        GetFileTime(this.DeviceHandle, 0, 0, 0);
        recvBytes = null;
        if (!(this.QueueRecv.IsEmpty))
        {
            this.QueueRecv.TryDequeue(out recvBytes);
            return true;
        }

        return false;
    }
}

class GlobalJoy
{
    /// <summary>
    /// Process-wide callback list. readonly fixes only the reference, so entries can still be added
    /// and removed.
    /// </summary>
    public static readonly List<JoystickEventCallbackT> eventCallbackList = new List<JoystickEventCallbackT>();
}
