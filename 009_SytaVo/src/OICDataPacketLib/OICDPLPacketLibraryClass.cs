/*
 * Declares a managed class for a COM packet-library object that can be saved to and loaded from
 * files and can build new packets. The runtime forwards each extern call to the COM object created
 * from this GUID. Its CreatePacket has the same signature as the one on OICDPLProtocolClass.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// Implementacja interfejsu OICDPLPacketLibrary
// ************************************************************************
namespace OICDataPacketLib {
	[ComImport,
	Guid("3D1DB45A-DD22-4060-ADD8-517B5A6A52D2"),
	ComVisibleAttribute(true),
	ClassInterfaceAttribute(ClassInterfaceType.None),
	TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public partial class OICDPLPacketLibraryClass : IOICDPLPacketLibrary, OICDPLPacketLibrary
	{
		/// <summary>
		/// Late-bound callers bind by DispId, not declaration order, so this is 6 even though it
		/// comes before LoadFromFile, which is 5.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// PktDef is marshaled as a VARIANT (UnmanagedType.Struct), so the managed object is boxed
		/// into one whatever its type. PktType crosses as its integer value, and the new packet
		/// returns as a COM interface.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLPacket CreatePacket([In, MarshalAs(UnmanagedType.BStr)] string PktID, [In, MarshalAs(UnmanagedType.Struct)] Object PktDef, [In] OICDPLPacketType PktType);

		/// <summary>
		/// Reports through a bool success flag.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
	}
}
