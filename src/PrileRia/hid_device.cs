/*
 * Declares the native calls used to tear down a _HID_DEVICE, and CloseHidDevice, which releases
 * each resource the device holds. Every field is checked against its empty marker before release
 * and set back to that marker afterwards. As a result, a partly opened device can be closed, and a
 * second call does nothing. Buffers are freed with msvcrt's free, so they have to be allocated
 * with the matching malloc.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PrileRia
{
    unsafe partial class Module1
    {
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void free(void* ptr);

        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void* malloc(UIntPtr size);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int CloseHandle(void* handle);

        [DllImport("hid.dll", SetLastError = true)]
        internal static extern byte HidD_FreePreparsedData(_HIDP_PREPARSED_DATA* preparsedData);

        internal static unsafe void CloseHidDevice(_HID_DEVICE* HidDevice)
        {
            if (null != HidDevice->DevicePath)
            {
                free(HidDevice->DevicePath);
                HidDevice->DevicePath = null;
            }

            // The handle's empty marker is -1, Windows' INVALID_HANDLE_VALUE, rather than null.
            if ((void*)(-1) != HidDevice->Handle)
            {
                CloseHandle(HidDevice->Handle);
                HidDevice->Handle = (void*)(-1);
            }

            if (null != HidDevice->Ppd)
            {
                // Preparsed data is released through HidD_FreePreparsedData rather than free.
                HidD_FreePreparsedData(HidDevice->Ppd);
                HidDevice->Ppd = null;
            }

            if (null != HidDevice->InputReportBuffer)
            {
                free(HidDevice->InputReportBuffer);
                HidDevice->InputReportBuffer = null;
            }

            if (null != HidDevice->InputData)
            {
                free(HidDevice->InputData);
                HidDevice->InputData = null;
            }

            if (null != HidDevice->OutputReportBuffer)
            {
                free(HidDevice->OutputReportBuffer);
                HidDevice->OutputReportBuffer = null;
            }

            if (null != HidDevice->OutputData)
            {
                free(HidDevice->OutputData);
                HidDevice->OutputData = null;
            }

            if (null != HidDevice->OverlappedEvent)
            {
                // The overlapped event uses null as its empty marker, unlike the device handle.
                CloseHandle(HidDevice->OverlappedEvent);
                HidDevice->OverlappedEvent = null;
            }
        }
    }
}
