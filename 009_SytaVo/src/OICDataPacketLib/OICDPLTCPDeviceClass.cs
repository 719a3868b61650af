/*
 * Declares a managed class for a COM device that moves packet objects and raw strings over a TCP
 * link. Its members cover opening and closing the link, listening, reset, packet and string
 * transfer, single control signals and clearing input. The runtime forwards each extern call to
 * the COM object created from this GUID. Its member list and DispIds match the Tapi and UDP device
 * classes, and all three implement IOICDPLDevice.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// Implementacja interfejsu OICDPLTCPDevice
// ************************************************************************
namespace OICDataPacketLib {
	[ComImport,
	Guid("BC9AD372-BE3D-4043-A3D0-DB9CC27F6D69"),
	ComVisibleAttribute(true),
	ClassInterfaceAttribute(ClassInterfaceType.None),
	TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public partial class OICDPLTCPDeviceClass : IOICDPLDevice, OICDPLTCPDevice
	{
		/// <summary>
		/// Returns the COM side's bool success flag rather than throwing, and Disconnect,
		/// ModeSwitch, Listen and Reset report the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		public virtual extern bool Connect();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		public virtual extern bool Disconnect();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(6)]
		public virtual extern bool ModeSwitch();

		/// <summary>
		/// Packet passes as an interface pointer to the caller's object, and the outcome is an
		/// OICDPLProtocolError to compare with odplpeOK.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(8)]
		public virtual extern OICDPLProtocolError WritePacket([In, MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		/// <summary>
		/// No packet is returned: the caller creates the packet object and passes it in, and
		/// anything the COM side stores in it is seen through the caller's own reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(9)]
		public virtual extern OICDPLProtocolError ReadPacket([In, MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		/// <summary>
		/// DispId 19 lies outside the 4–13 run used by the neighbouring members, so late-bound
		/// callers must use 19.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(19)]
		public virtual extern OICDPLProtocolError SendString([In, MarshalAs(UnmanagedType.BStr)] string Buffer);

		/// <summary>
		/// Void, with no error code, so this call has no return value through which to signal
		/// failure, and the same holds for SendNAK, Abort and SendEOT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(11)]
		public virtual extern void SendACK();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(12)]
		public virtual extern void SendNAK();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(13)]
		public virtual extern void Abort();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		public virtual extern bool Listen();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(202)]
		public virtual extern bool Reset();

		/// <summary>
		/// InputBuffer is an out BSTR, so the caller's variable is replaced by the string the COM
		/// side hands back, alongside the bool result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(205)]
		public virtual extern bool ClearInputBuffer([MarshalAs(UnmanagedType.BStr)] out string InputBuffer);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(206)]
		public virtual extern void SendEOT();

		/// <summary>
		/// Buffer is ref with In and Out, so its current text goes to the COM side and the returned
		/// BSTR replaces the caller's string. CharCount is an Int32 and Terminator a BSTR, both
		/// passed by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(207)]
		public virtual extern OICDPLProtocolError ReadString([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] Int32 CharCount, [In, MarshalAs(UnmanagedType.BStr)] string Terminator);
	}
}
