/*
 * Declares a managed class for a COM collection of OICDPLValue items with the same add, indexed
 * read, clear and copy shape as the packet-definition collection. The runtime forwards each extern
 * call to the COM object created from this GUID.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// Implementacja interfejsu IOICDPLValues
// ************************************************************************
namespace OICDataPacketLib {
	[ComImport,
	Guid("4ED6460A-3991-4B3F-8A71-1A9F1A114979"),
	ComVisibleAttribute(true),
	ClassInterfaceAttribute(ClassInterfaceType.None),
	TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public partial class OICDPLValuesClass : IOICDPLValues, OICDPLValues 
	{
		/// <summary>
		/// Item is marshaled as a bare IUnknown, so any COM object is accepted here, and the Int32
		/// comes back from the COM side.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern Int32 Add([In, MarshalAs(UnmanagedType.IUnknown)] Object Item);

		/// <summary>
		/// Unlike OICDPLPacketDefsClass.get_Items, i has no default, so every call must give an
		/// index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		[DispId(4)]
		public virtual extern OICDPLValue get_Items([In] Int32 i);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		public virtual extern void Clear();

		/// <summary>
		/// Source must be another OICDPLValues COM object, passed as an interface pointer, and the
		/// bool is the success flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(6)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLValues Source);
	}
}
