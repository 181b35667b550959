/*
 * Finds a ProPedal among the present HID interfaces and runs the loop that exchanges reports with
 * it. FindHidDevices opens each interface path, compares vendor and product id with the ProPedal
 * constants and skips paths already in the caller's list. The first match's handle moves into a
 * new HidDevice, and every other record goes to CloseHidDevice. DeviceCommunicationThread shares
 * QueueSend, QueueRecv, EventQueueRecv and HasError with the rest of the class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class HidDevice
{
    // The ProPedal's USB vendor and product id.
    private const ushort PROPEDAL_VID = 0x1209;
    private const ushort PROPEDAL_PID = 0x5750;

    /// <summary>
    /// Sequential layout mirrors the Win32 struct; cbSize must be set before the enumeration call
    /// reads it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct SP_DEVICE_INTERFACE_DATA
    {
        public uint cbSize;
        public Guid InterfaceClassGuid;
        public uint Flags;
        public UIntPtr Reserved;
    }

    /// <summary>
    /// Size must be set before HidD_GetAttributes fills in the ids.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct HIDD_ATTRIBUTES
    {
        public uint Size;
        public ushort VendorID;
        public ushort ProductID;
        public ushort VersionNumber;
    }

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern void* CreateEventW(int lpEventAttributes, int bManualReset, int bInitialState, int lpName);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern int SetEvent(void* hEvent);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern int GetFileTime(void* hFile, int lpCreationTime, int lpLastAccessTime, int lpLastWriteTime);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern void* CreateFileW(char* lpFileName, uint dwDesiredAccess, uint dwShareMode, void* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern int ReadFile(void* hFile, byte* lpBuffer, int nNumberOfBytesToRead, int* lpNumberOfBytesRead, void* lpOverlapped);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern int WriteFile(void* hFile, byte* lpBuffer, int nNumberOfBytesToWrite, int* lpNumberOfBytesWritten, void* lpOverlapped);

    [DllImport("hid.dll")]
    private static extern void HidD_GetHidGuid(out Guid HidGuid);

    [DllImport("hid.dll")]
    private static extern byte HidD_GetAttributes(void* HidDeviceObject, HIDD_ATTRIBUTES* Attributes);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern void* SetupDiGetClassDevsW(ref Guid ClassGuid, void* Enumerator, void* hwndParent, uint Flags);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern int SetupDiEnumDeviceInterfaces(void* DeviceInfoSet, void* DeviceInfoData, ref Guid InterfaceClassGuid, uint MemberIndex, SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern int SetupDiGetDeviceInterfaceDetailW(void* DeviceInfoSet, SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData, void* DeviceInterfaceDetailData, uint DeviceInterfaceDetailDataSize, uint* RequiredSize, void* DeviceInfoData);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern int SetupDiDestroyDeviceInfoList(void* DeviceInfoSet);

    // Opens every HID interface; keeps the first ProPedal that is not in the list yet, greets it with
    // COMMAND_START and returns it; closes all the others. Null when there is no new pedal.
    public static HidDevice FindHidDevices(List<HidDevice> list)
    {
        HidDevice found = null;
        Guid hidGuid;
        HidD_GetHidGuid(out hidGuid);
        void* devInfo = SetupDiGetClassDevsW(ref hidGuid, null, null, 0x12);  // DIGCF_PRESENT | DIGCF_DEVICEINTERFACE
        // -1 is the invalid-handle value: no device list was built, so there is nothing to free.
        if (devInfo == (void*)(-1))
            return null;

        SP_DEVICE_INTERFACE_DATA ifData = new SP_DEVICE_INTERFACE_DATA();
        ifData.cbSize = (uint)sizeof(SP_DEVICE_INTERFACE_DATA);
        for (uint index = 0; SetupDiEnumDeviceInterfaces(devInfo, null, ref hidGuid, index, &ifData) != 0; index++)
        {
            uint size = 0;
            // This first call passes no buffer and only asks for the size the detail data needs.
            SetupDiGetDeviceInterfaceDetailW(devInfo, &ifData, null, 0, &size, null);
            IntPtr detail = Marshal.AllocHGlobal((int)size);
            *(uint*)detail = (uint)(IntPtr.Size == 8 ? 8 : 6);  // cbSize of SP_DEVICE_INTERFACE_DETAIL_DATA_W
            string path = null;
            if (SetupDiGetDeviceInterfaceDetailW(devInfo, &ifData, (void*)detail, size, null, null) != 0)
                path = new string((char*)((byte*)detail + 4));
            Marshal.FreeHGlobal(detail);
            if (path == null)
                continue;

            _HID_DEVICE hid = new _HID_DEVICE();
            // Two bytes per UTF-16 char plus the terminator, so a 40-char path takes 82 bytes.
            hid.DevicePath = (char*)PrileRia.Module1.malloc((UIntPtr)((path.Length + 1) * 2));
            for (int i = 0; i <= path.Length; i++)
                hid.DevicePath[i] = (i < path.Length) ? path[i] : '\0';
            hid.Handle = CreateFileW(hid.DevicePath, 0xC0000000, 3, null, 3, 0, null);  // read/write, shared, OPEN_EXISTING

            HIDD_ATTRIBUTES attributes = new HIDD_ATTRIBUTES();
            attributes.Size = (uint)sizeof(HIDD_ATTRIBUTES);
            // Once found is set the check stops early, so later pedals are opened and closed but
            // not kept; a path already in the list is skipped, so the same pedal is not returned
            // twice.
            if (found == null && hid.Handle != (void*)(-1) && HidD_GetAttributes(hid.Handle, &attributes) != 0 &&
                attributes.VendorID == PROPEDAL_VID && attributes.ProductID == PROPEDAL_PID &&
                !list.Exists(d => d.DevPath == path))
            {
                found = new HidDevice(hid.Handle, path);
                // The handle now belongs to the returned device, so the record handed to
                // CloseHidDevice carries the invalid value instead.
                hid.Handle = (void*)(-1);
            }
            PrileRia.Module1.CloseHidDevice(&hid);
        }
        SetupDiDestroyDeviceInfoList(devInfo);

        if (found != null)
            found.SendData(new byte[] { (byte)PrileRia.Cmds.COMMAND_START });
        return found;
    }

    // Writes the queued reports and reads the pedal's reports (without the report id) until the
    // program stops or the pedal fails.
    private void DeviceCommunicationThread()
    {
        // One extra byte holds the report id at index 0; if MESSAGESIZEVALID were 8, each read
        // would ask for 9 bytes.
        byte[] report = new byte[this.MESSAGESIZEVALID + 1];
        int count;
        while (!AllThreadStop && !this.HasError)
        {
            byte[] sendArray;
            // Every queued write goes out before the next read, and a failed write stops the
            // draining.
            while (!this.HasError && this.QueueSend.TryDequeue(out sendArray))
            {
                fixed (byte* p = sendArray)
                    this.HasError = WriteFile(this.DeviceHandle, p, sendArray.Length, &count, null) == 0;
            }
            if (this.HasError)
                break;

            fixed (byte* p = report)
                this.HasError = ReadFile(this.DeviceHandle, p, report.Length, &count, null) == 0;
            // A short read is dropped. A full one loses its id byte, so of 9 bytes read, bytes 1
            // to 8 are queued.
            if (!this.HasError && count == report.Length)
            {
                byte[] recvBytes = new byte[this.MESSAGESIZEVALID];
                Array.Copy(report, 1, recvBytes, 0, recvBytes.Length);
                this.QueueRecv.Enqueue(recvBytes);
                // The event is set after the enqueue, so a waiter woken by it finds the payload
                // already queued.
                SetEvent(this.EventQueueRecv);
            }
        }
        // The handle is closed however the loop ends, whether by the stop flag or by an error.
        PrileRia.Module1.CloseHandle(this.DeviceHandle);
    }
}
