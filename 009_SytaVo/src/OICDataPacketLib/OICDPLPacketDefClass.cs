/*
 * Declares a managed class for a COM packet-definition object, and the runtime forwards each
 * extern call to the COM object created from this GUID.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// Implementacja interfejsu IOICDPLPacketDef
// ************************************************************************
namespace OICDataPacketLib {
	[ComImport,
	Guid("B8458C6A-8676-4023-8BAF-F9EE259FB6A2"),
	ComVisibleAttribute(true),
	ClassInterfaceAttribute(ClassInterfaceType.None),
	TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public partial class OICDPLPacketDefClass : IOICDPLPacketDef, OICDPLPacketDef 
	{

		/// <summary>
		/// Source crosses as a COM interface pointer, and the bool is the COM side's success flag.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLPacketDef Source);

		/// <summary>
		/// Reports through a bool rather than an exception.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();

	};
}
