/*
 * Declares a managed class for a COM collection of packet definitions. Entries enter through Add,
 * file loading or copying from another collection, and leave through indexed reads or lookups by
 * name or ID combined with a numeric packet type. The runtime forwards each extern call to the COM
 * object created from this GUID, so the collection's contents are held by that object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// Implementacja interfejsu IOICDPLPacketDefs
// ************************************************************************
namespace OICDataPacketLib {
	[ComImport,
	Guid("63261CE1-404D-44F7-9C6A-BE47FF413DB5"),
	ComVisibleAttribute(true),
	ClassInterfaceAttribute(ClassInterfaceType.None),
	TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public partial class OICDPLPacketDefsClass : IOICDPLPacketDefs, OICDPLPacketDefs
	{
        /// <summary>
        /// Item is marshaled as a bare IUnknown, so any COM object passes this boundary, and the
        /// Int32 is whatever the COM side returns for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
		public virtual extern Int32 Add([In, MarshalAs(UnmanagedType.IUnknown)] Object Item);

		/// <summary>
		/// SpecialName plus the get_ prefix makes this the accessor of an indexed Items property,
		/// and because i defaults to 0, a call with no index reads entry 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		[DispId(4)]
		public virtual extern OICDPLPacketDef get_Items(Int32 i = 0);

		/// <summary>
		/// PktType is a plain Int32 rather than OICDPLPacketType, so a value such as 6 (odplptWrite
		/// 2 | odplptRead 4) type-checks here, and its recorded default of 0 equals odplptUnknown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OICDPLPacketDef FindByName([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, DefaultParameterValue((Int32)0)] Int32 PktType);

        /// <summary>
        /// Same shape as FindByName, but it matches on an ID string, and the same Int32 PktType
        /// applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        public virtual extern OICDPLPacketDef FindByID([In, MarshalAs(UnmanagedType.BStr)] string ID, [In, DefaultParameterValue((Int32)0)] Int32 PktType);

		/// <summary>
		/// The path goes over as a BSTR, and a false result signals failure without implying an
		/// exception, so check it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
        public virtual extern bool LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// Same contract as LoadFromFile: a BSTR path goes in and a success flag comes out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern bool SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// Source must be another OICDPLPacketDefs COM object, passed as an interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLPacketDefs Source);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
	    public virtual extern void Clear();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern Boolean Edit();
	};
}
