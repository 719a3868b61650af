/*
 * Declares a managed class for a COM protocol object that turns packet objects into strings and
 * back, and that can also create packets. The runtime forwards each extern call to the COM object
 * created from this GUID. PackPacket and UnpackPacket are the two directions of one conversion,
 * and both report through OICDPLProtocolError.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// Implementacja interfejsu OICDPLProtocol
// ************************************************************************
namespace OICDataPacketLib {
	[ComImport,
	Guid("E6F8262E-EB0D-418D-9170-A5D6B6576573"),
	ComVisibleAttribute(true),
	ClassInterfaceAttribute(ClassInterfaceType.None),
	TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public partial class OICDPLProtocolClass : IOICDPLProtocol, OICDPLProtocol 
	{
		/// <summary>
		/// PktStr is an out BSTR, so the caller's variable is overwritten with the string the COM
		/// side returns. Compare the result with odplpeOK before using it.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern OICDPLProtocolError PackPacket([In, MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet, [MarshalAs(UnmanagedType.BStr)] out string PktStr);

		/// <summary>
		/// Packet is neither ref nor out: the caller supplies the object, and the COM side receives
		/// a pointer to that same object. Any state set on it is therefore visible through the
		/// caller's reference afterward.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern OICDPLProtocolError UnpackPacket([In, MarshalAs(UnmanagedType.BStr)] string PktStr, [In, MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		/// <summary>
		/// PktDef is boxed into a VARIANT whatever its managed type, while PktType crosses as its
		/// integer value.
		/// </summary>
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern OICDPLPacket CreatePacket([In, MarshalAs(UnmanagedType.BStr)] string PktID, [In, MarshalAs(UnmanagedType.Struct)] Object PktDef, [In] OICDPLPacketType PktType);

		/// <summary>
		/// Reports through a bool success flag.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();

	};
}
