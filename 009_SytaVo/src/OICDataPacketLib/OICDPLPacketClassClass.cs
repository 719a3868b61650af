/*
 * Declares a managed class for a COM packet object: ComImport with this GUID makes the runtime
 * create the COM object from that CLSID, and the runtime forwards each extern call here to that
 * object. GetDelimitedString and SetFromDelimitedString take the same delimiter, bracket, newline
 * and options arguments in the same order, with SetFromDelimitedString also taking the input text
 * first.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// Implementacja interfejsu OICDPLPacket
// ************************************************************************
namespace OICDataPacketLib {
	[ComImport,
	Guid("D794BD1C-B425-4670-9210-EF53250796A8"),
	ComVisibleAttribute(true),
	ClassInterfaceAttribute(ClassInterfaceType.None),
	TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public partial class OICDPLPacketClass : IOICDPLPacket, OICDPLPacket
	{
		/// <summary>
		/// DispId fixes the identifier that late-bound IDispatch callers use, so renumbering it
		/// breaks them even if the C# signature stays the same.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void LoadDefaults();

		/// <summary>
		/// All three text arguments go in as BSTRs, Options goes over as the enum's integer value,
		/// and the BSTR result comes back as a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(11)]
		public virtual extern string GetDelimitedString([In, MarshalAs(UnmanagedType.BStr)] string Delimiter, [In, MarshalAs(UnmanagedType.BStr)] string Brackets, [In, MarshalAs(UnmanagedType.BStr)] string NewLineChar, [In] OICDPLDelimitedStrOptions Options);

		/// <summary>
		/// Reports its outcome as an OICDPLProtocolError value, so callers compare it with
		/// odplpeOK.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(13)]
		public virtual extern OICDPLProtocolError SetFromDelimitedString([In, MarshalAs(UnmanagedType.BStr)] string Str, [In, MarshalAs(UnmanagedType.BStr)] string Delimiter, [In, MarshalAs(UnmanagedType.BStr)] string Brackets, [In, MarshalAs(UnmanagedType.BStr)] string NewLineChar, [In] OICDPLDelimitedStrOptions Options);

		/// <summary>
		/// The date or time arrives as text, not as a DateTime, so any parsing of it happens on the
		/// COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(202)]
		public virtual extern void ForceReceivedDateOrTime([In, MarshalAs(UnmanagedType.BStr)] string DateTimeStr);
	}
}
