/*
 * Declares Win32 interop for loading a native library, looking up an exported function and
 * releasing it, plus the structures and constants needed to read date-time picker notifications.
 * NMHDR.FromMessage reads the header that a WM_NOTIFY message's LParam points to. Because
 * NMDATETIMECHANGE begins with that same header, a caller can check Code against
 * DTN_DATETIMECHANGE and then read the same LParam as the larger structure to get the flags and
 * the selected time.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SytaVo.Controls
{
    public sealed class NativeMethods
    {

        /// <summary>
        /// Returns IntPtr.Zero on failure; a nonzero handle is what GetProcAddress and FreeLibrary
        /// expect.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);
        
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        #region SYSTEMTIME
        /// <summary>
        /// Field order and 16-bit width must match the native SYSTEMTIME, since marshaling copies
        /// fields by position; reordering them shifts every value.
        /// </summary>
        public struct SYSTEMTIME
        {
            public short Year;
            public short Month;
            public short DayOfWeek;
            public short Day;
            public short Hour;
            public short Minute;
            public short Second;
            public short Milliseconds;
        }
        #endregion
        #region NMHDR
        public struct NMHDR
	    {
		    public IntPtr hwndFrom;
		    public IntPtr idFrom;
		    public int Code;
            /// <summary>
            /// The LParam must point to a notification header, otherwise the copied fields are
            /// meaningless.
            /// </summary>
            public static NMHDR FromMessage(Message msg)
            {
                return (NMHDR)msg.GetLParam(typeof(NMHDR));
            }
	    }
        #endregion

        #region Enum
        public enum DateTimePickerNotifications : int
        {
            DTN_FIRST = -740,
            DTN_LAST = -745,
            DTN_FIRST2 = -753,
            DTN_LAST2 = -799,
            /// <summary>
            /// Date-time picker codes count downward from DTN_FIRST2, so -753 - 6 = -759, the same
            /// value as the DTN_DATETIMECHANGE constant below.
            /// </summary>
            DTN_DATETIMECHANGE = DTN_FIRST2 - 6,
            DTN_USERSTRING = DTN_FIRST2 - 5,
            DTN_WMKEYDOWN = DTN_FIRST2 - 4,
            DTN_FORMAT = DTN_FIRST2 - 3,
            DTN_FORMATQUERY = DTN_FIRST2 - 2,
            DTN_DROPDOWN = DTN_FIRST2 - 1,
            DTN_CLOSEUP = DTN_FIRST2
        }
        public enum GetDateTimeValues : int
        {
	        /// <summary>
	        /// The function fails if it is called.
	        /// </summary>
            GDT_ERROR = -1,

	        /// <summary>
	        /// The control is checked.
	        /// </summary>
            GDT_VALID = 0,
	
	        /// <summary>
	        /// The control is not checked.
	        /// </summary>
            GDT_NONE = 1
        }
        public enum WindowsMessages : int
        {
            WM_KEYDOWN = 0x100,
            WM_KEYUP = 0x101,
            WM_SYSKEYDOWN = 0x104,
            WM_SYSKEYUP = 0x105,
            /// <summary>
            /// A reflected message carries WM_REFLECT added to the original code, for example
            /// 0x2000 + 0x004E = 0x204E for a reflected WM_NOTIFY.
            /// </summary>
            WM_REFLECT = 0x2000,
            WM_NOTIFY = 0x004E
        }
        #endregion
        public const int DTN_DATETIMECHANGE = -759;

        #region NMDATETIMECHANGE
        /// <summary>
        /// Sequential layout keeps nmhdr at offset zero, which is what lets the same pointer be
        /// read first as NMHDR.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct NMDATETIMECHANGE 
	    {
		    public NMHDR nmhdr;

		    public GetDateTimeValues dwFlags;

		    public SYSTEMTIME st;
	    }
        #endregion
	}
}
