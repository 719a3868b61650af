/*
 * Declares a managed class for a COM device that moves packet objects and raw strings over UDP.
 * Its members cover opening and closing the link, listening, reset, packet and string transfer,
 * single control signals and clearing input. The runtime forwards each extern call to the COM
 * object created from this GUID. Its member list and DispIds match the TCP and Tapi device
 * classes, and all three implement IOICDPLDevice.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// Implementacja interfejsu OICDPLUDPDevice
// ************************************************************************
namespace OICDataPacketLib {
	[ComImport,
	Guid("73AB1C62-F15B-49AA-B7FB-03EFCF1BA3DC"),
	ComVisibleAttribute(true),
	ClassInterfaceAttribute(ClassInterfaceType.None),
	TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public partial class OICDPLUDPDeviceClass : IOICDPLDevice, OICDPLUDPDevice
	{

		/// <summary>
		/// The bool is the COM side's success flag, which Disconnect, ModeSwitch, Listen and Reset
		/// also return, so failures are not raised as exceptions.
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
		/// The packet goes over as an interface pointer, and the OICDPLProtocolError result should
		/// be checked against odplpeOK.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(8)]
		public virtual extern OICDPLProtocolError WritePacket([In, MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		/// <summary>
		/// Only an error code comes back, so the caller passes in a packet it created and reads
		/// whatever the COM side set on it through that reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(9)]
		public virtual extern OICDPLProtocolError ReadPacket([In, MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		/// <summary>
		/// The text is marshaled as a BSTR, and late-bound callers must keep using DispId 19.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(19)]
		public virtual extern OICDPLProtocolError SendString([In, MarshalAs(UnmanagedType.BStr)] string Buffer);

		/// <summary>
		/// Void with no error code, as are SendNAK, Abort and SendEOT, so these calls return
		/// nothing that could report a failure.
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
		/// The out BSTR replaces the caller's variable with the string the COM side returns, next
		/// to the bool result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(205)]
		public virtual extern bool ClearInputBuffer([MarshalAs(UnmanagedType.BStr)] out string InputBuffer);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(206)]
		public virtual extern void SendEOT();

		/// <summary>
		/// The ref BSTR is both sent and replaced on return, while CharCount (Int32) and Terminator
		/// (BSTR) only go in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(207)]
		public virtual extern OICDPLProtocolError ReadString([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] Int32 CharCount, [In, MarshalAs(UnmanagedType.BStr)] string Terminator);
	}
}
