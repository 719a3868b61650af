/*
 * Declares the enumerations and creatable COM class wrappers through which .NET code drives a COM
 * component built around field definitions, flows, flow items, frames, frame items and a file
 * driver. Each class is a ComImport shell: constructing one makes the runtime create the COM
 * object registered under its Guid, and each extern method call is forwarded to that object
 * through the interfaces the class implements. The plural classes hold the singular item types,
 * handing them out through an indexed Items getter and Find methods, and most types carry an Edit
 * and CopyFrom pair. Enum values are fixed numbers shared with COM callers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OICDataPacketLib
{
	#region Enumerators
	/// <summary>
	/// Guid and ComVisible publish the enum to COM type libraries under a fixed identifier; COM
	/// callers see only the numbers, so renumbering a member changes what existing callers mean.
	/// </summary>
	[Guid("24284BC1-2E3F-40EE-AC80-D339B256E5BB")]
	[ComVisible(true)]
	public enum OICDPLDeviceType
	{
		/// <summary>
		/// Zero is the default of any unset OICDPLDeviceType field or array element, so such values
		/// read as odpldtUnknown.
		/// </summary>
		odpldtUnknown = 0,
		odpldtComDevice = 1,
		odpldtTAPIDevice = 2,
		odpldtTCPDevice = 3,
		odpldtOICCommHubDevice = 4,
		odpldtUDPDevice = 5
	}
	[Guid("9309005A-9EAB-44FB-8700-442BA006786A")]
	[ComVisible(true)]
	public enum OICDPLFileType
	{
		/// <summary>
		/// default(OICDPLFileType) is odplftDelimited, so an unset file type reads as delimited,
		/// not as an unknown value.
		/// </summary>
		odplftDelimited = 0,
		odplftPositional = 1
	}
	[Guid("AB3EB486-CD06-4F54-BB93-9C8CFF7CF982")]
	[ComVisible(true)]
	public enum OICDPLFlowDirections
	{
		/// <summary>
		/// Only two members; an unset direction reads as odplfdtFromPC because it is zero.
		/// </summary>
		odplfdtFromPC = 0,
		odplfdtToPC = 1
	}
	[Guid("BE10D972-B0B2-4FD4-A580-FDF7CFB5E300")]
	[ComVisible(true)]
	public enum OICDPLFlowFlags
	{
		/// <summary>
		/// Each member is a distinct power of two, so members combine with bitwise OR and are
		/// tested with AND; for example odplffSendIfOK | odplffOKIfReceived is 1 + 4 = 5, and 5
		/// &amp; 4 is nonzero while 5 &amp; 2 is zero. No member is zero, so an empty combination
		/// has no name.
		/// </summary>
		odplffSendIfOK = 1,
		odplffSendIfNotOK = 2,
		odplffOKIfReceived = 4,
		odplffNotOKIfReceived = 8,
		odplffWaitIfReceived = 16,
		odplffRejectedIfReceived = 32,
		odplffEndOfDataIfReceived = 64,
		odplffResetPortIfReceived = 128,
		odplffNoDataIfReceived = 256,
		odplffResetPortBeforeSend = 512,
		odplffEndTransmission = 1024
	}
	[Guid("33ADD6D1-84D1-4452-A54E-33044892679B")]
	[ComVisible(true)]
	public enum OICDPLFlowTypes
	{
		/// <summary>
		/// Sequential values rather than bits, so members are compared for equality, never
		/// combined.
		/// </summary>
		odplftUnknown = 0,
		odplftSendMsgOpen = 1,
		odplftSendMsgModeSwitch = 2,
		odplftSendMsgCloseWrite = 3,
		odplftSendMsgCloseRead = 4,
		odplftSendMsgACK = 5,
		odplftSendMsgNAK = 6,
		odplftSendPacket = 7,
		odplftReceivePacket = 8,
		/// <summary>
		/// Members 9 through 16 pair by name with members 1 through 8 at exactly eight higher, for
		/// example odplftSendPacket 7 and odplftESendPacket 15; odplftESendErrorPacket at 17 has no
		/// plain counterpart.
		/// </summary>
		odplftESendMsgOpen = 9,
		odplftESendMsgModeSwitch = 10,
		odplftESendMsgCloseWrite = 11,
		odplftESendMsgCloseRead = 12,
		odplftESendMsgACK = 13,
		odplftESendMsgNAK = 14,
		odplftESendPacket = 15,
		odplftEReceivePacket = 16,
		odplftESendErrorPacket = 17,
		/// <summary>
		/// The EOT pair is one apart, 18 and 19, not eight, so the plus-eight relation between
		/// plain and E forms holds only for values 1 through 8.
		/// </summary>
		odplftSendMsgEOT = 18,
		odplftESendMsgEOT = 19
	}
	[Guid("65489A9E-D6C3-4C5C-9757-618D8CBCB36B")]
	[ComVisible(true)]
	public enum OICDPLFrameItemType
	{
		/// <summary>
		/// Plain sequential values 0 to 5, not bits; odplpstConst is what an unset item type reads
		/// as.
		/// </summary>
		odplpstConst = 0,
		odplpstCounter = 1,
		odplpstReceiverID = 2,
		odplpstPacketID = 3,
		odplpstData = 4,
		odplpstChecksum = 5
	}
	[Guid("973D6BD5-08DA-44F7-AD9F-33551CF9716B")]
	[ComVisible(true)]
	public enum OICDPLFrameItemFlags
	{
		/// <summary>
		/// Flag values: odplpsfNone is zero and every other member is its own bit, so
		/// justification, zero padding and the checksum-related members combine, e.g.
		/// odplpsfRightJustify | odplpsfZeroPadded = 6 and odplpsfUseToCRCCalculation | odplcrcECR
		/// = 48. Bits 8, 256 and 512 are unassigned; a new member must take a bit no existing one
		/// uses.
		/// </summary>
		odplpsfNone = 0,
		odplpsfLeftJustify = 1,
		odplpsfRightJustify = 2,
		odplpsfZeroPadded = 4,
		odplpsfUseToCRCCalculation = 16,
		odplcrcECR = 32,
		odplcrcDSP500 = 64,
		odplcrcHELMAC = 128,
		/// <summary>
		/// 1024 sits well above the other bits, so it is tested on its own with (flags &amp; 1024)
		/// != 0.
		/// </summary>
		odplpsEndOfDataIfFirst = 1024
	}
	#endregion
	/// <summary>
	/// ClassInterfaceType.None generates no class interface, so COM sees only the implemented
	/// interfaces; every extern method marked InternalCall with MethodCodeType.Runtime has no
	/// managed body and is dispatched by the runtime to the COM object created from this Guid.
	/// FCanCreate marks the class creatable, so new OICDPLFieldDefClass() works.
	/// </summary>
	[ComImport, Guid("AEC912E2-9E34-4940-A6DD-E4A3EF203364"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComVisible(true)]
	public class OICDPLFieldDefClass : IOICDPLFieldDef, OICDPLFieldDef
	{
		/// <summary>
		/// Buffer travels as a BSTR in both directions, so a string written back by the COM side
		/// replaces the caller's variable; Value goes out as a VARIANT. Omitting Offset passes -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
		public virtual extern bool PasteValue([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In, MarshalAs(UnmanagedType.Struct)] object Value, [Optional, DefaultParameterValue(-1)] int Offset);
		/// <summary>
		/// Value is an out VARIANT converted to a .NET object on return, so its runtime type
		/// depends on what the COM side stored; check it before casting.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ExtractValue([In, MarshalAs(UnmanagedType.BStr)] string Buffer, [MarshalAs(UnmanagedType.Struct)] out object Value);
		/// <summary>
		/// DispId values identify members for late-bound IDispatch callers, so changing one breaks
		/// callers that bind by number.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
		/// <summary>
		/// Source crosses as an interface pointer, so any object implementing OICDPLFieldDef may be
		/// passed, not only this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(17)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFieldDef Source);
	}
	/// <summary>
	/// Same creatable ComImport pattern as OICDPLFieldDefClass, here holding OICDPLFieldDef items.
	/// </summary>
	[ComImport, Guid("4FE37096-72CA-4054-B714-678D93466F24"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class OICDPLFieldDefsClass : IOICDPLFieldDefs, OICDPLFieldDefs
	{
		/// <summary>
		/// Item is marshaled as a raw IUnknown pointer, so the declaration accepts any COM-capable
		/// object; the int comes straight back from the COM method.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Add([In, MarshalAs(UnmanagedType.IUnknown)] object Item);
		/// <summary>
		/// SpecialName marks get_Items as the getter of an indexed COM property, a form C# cannot
		/// declare as a named property; i defaults to 0 when omitted, unlike the other collections'
		/// getters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFieldDef get_Items([In] int i = 0);
		/// <summary>
		/// If the COM side returns no object, the interface result marshals to null, so test it
		/// before use.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFieldDef FindByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern OICDPLFieldDef FindByID([In, MarshalAs(UnmanagedType.BStr)] string ID);
		/// <summary>
		/// Clear returns nothing, so unlike CopyFrom and Edit it gives no success signal.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
		public virtual extern void Clear();
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFieldDefs Source);
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
	}
	/// <summary>
	/// The file driver wrapper exposes one extern member, Execute, returning an int straight from
	/// the COM object.
	/// </summary>
	[ComImport, Guid("ABB1FF2E-088E-4553-96F0-24193430644A"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class OICDPLFileDriverClass : IOICDPLFileDriver, OICDPLFileDriver
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(17)]
		public virtual extern int Execute();
	}
	/// <summary>
	/// Flow wrapper exposing only Edit and CopyFrom directly; both report through a bool.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("80A8DF96-111B-4A92-A4B9-D4A980D22741"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class OICDPLFlowClass : IOICDPLFlow, OICDPLFlow
	{
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFlow Source);
	}
	/// <summary>
	/// Flow item wrapper; Edit carries DispId 2 and CopyFrom 13, numbers fixed by the COM side
	/// rather than by order here.
	/// </summary>
	[ComImport, Guid("AEAEDDEE-B97C-4AFD-B8E2-7A65E07AE692"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class OICDPLFlowItemClass : IOICDPLFlowItem, OICDPLFlowItem
	{
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFlowItem Source);
	}
	/// <summary>
	/// Collection of OICDPLFlowItem with the same Add, indexed Items and Clear shape as the other
	/// collections, plus ID searches.
	/// </summary>
	[ComImport, Guid("2F6E8C86-0E30-4FCF-A4A2-78053F4DB953"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class OICDPLFlowItemsClass : IOICDPLFlowItems, OICDPLFlowItems
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		public virtual extern int Add([In, MarshalAs(UnmanagedType.IUnknown)] object Item);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFlowItem get_Items([In] int i);
		/// <summary>
		/// FindFirstID and FindNextID take no arguments, so whatever FindNextID returns can depend
		/// only on state held inside the COM object between calls.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FindFirstID();
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FindNextID();
		/// <summary>
		/// Declaration order does not set dispatch IDs: these carry 5 and 6 though they follow
		/// members with 7 and 8.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFlowItem FindFirstByID([In, MarshalAs(UnmanagedType.BStr)] string ID);
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFlowItem FindNextByID([In, MarshalAs(UnmanagedType.BStr)] string ID);
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFlowItems Source);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
		public virtual extern void Clear();
	}
	/// <summary>
	/// Collection of OICDPLFlow that also loads from and saves to a named file.
	/// </summary>
	[ComImport, ComVisible(true), Guid("0EB51F47-4F90-4DC8-A898-FAB720A04403"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class OICDPLFlowsClass : IOICDPLFlows, OICDPLFlows
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		public virtual extern int Add([In, MarshalAs(UnmanagedType.IUnknown)] object Item);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFlow get_Items([In] int i);
		/// <summary>
		/// FlowType is a plain int, so an enum value needs an explicit cast;
		/// DefaultParameterValue(0) records 0 as the default in metadata.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFlow FindByFlowType([In, DefaultParameterValue(0)] int FlowType);
		/// <summary>
		/// The file name goes across as a BSTR and the outcome returns only as the bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
		public virtual extern bool LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFlows Source);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
		public virtual extern void Clear();
	}
	/// <summary>
	/// Frame wrapper with the same Edit and CopyFrom pair as the other single-item types.
	/// </summary>
	[ComImport, Guid("BD14B42B-310D-42C0-89FE-3ED7B165ACE4"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class OICDPLFrameClass : IOICDPLFrame, OICDPLFrame
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFrame Source);
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
	}
	/// <summary>
	/// Frame item wrapper whose methods turn values, the counter and checksums into strings through
	/// the COM object.
	/// </summary>
	[ComImport, Guid("09CF6F83-3FC6-4496-8E4E-C91A0C69BD48"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class OICDPLFrameItemClass : IOICDPLFrameItem, OICDPLFrameItem
	{
		/// <summary>
		/// Each string result comes back as a BSTR converted to a .NET string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ValueToStr([In] int ValueIndex);
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string ItemStr);
		/// <summary>
		/// buff is passed in as a BSTR and the result is returned as a new string; the caller's
		/// string is not passed by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CalculateChecksum([In, MarshalAs(UnmanagedType.BStr)] string buff);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CounterToStr();
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFrameItem Source);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
		public virtual extern bool Edit();
	}
	/// <summary>
	/// Collection of OICDPLFrameItem with lookups by ID and by item type.
	/// </summary>
	[ComImport, Guid("125FBFD4-B688-4319-81B7-791CB5B74C05"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class OICDPLFrameItemsClass : IOICDPLFrameItems, OICDPLFrameItems
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		public virtual extern int Add([In, MarshalAs(UnmanagedType.IUnknown)] object Item);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFrameItem get_Items([In] int i);
		/// <summary>
		/// ItemType defaults to 0 when a caller omits it.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFrameItem FindByID([In, MarshalAs(UnmanagedType.BStr)] string ID, [In, DefaultParameterValue(0)] int ItemType);
		/// <summary>
		/// Carries DispId 5 though declared after FindByID with 6.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFrameItem FindByItemType([In] int ItemType);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
		public virtual extern void Clear();
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFrameItems Source);
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
	}
	/// <summary>
	/// Collection of OICDPLFrame with packet-type lookups and file load and save.
	/// </summary>
	[ComImport, Guid("FB4105AD-2A5C-4D86-A33A-29E7408FDEF8"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class OICDPLFramesClass : IOICDPLFrames, OICDPLFrames
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		public virtual extern int Add([In, MarshalAs(UnmanagedType.IUnknown)] object Item);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFrame get_Items([In] int i);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFrame FindByPacketType([In] int PacketType);
		/// <summary>
		/// Both ID and PacketType are required; neither has a default, unlike FrameItems' FindByID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OICDPLFrame FindByPacketID([In, MarshalAs(UnmanagedType.BStr)] string ID, [In] int PacketType);
		/// <summary>
		/// Same file-name and bool contract as OICDPLFlowsClass.LoadFromFile.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
		public virtual extern bool LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
		public virtual extern void Clear();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)]
		public virtual extern bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFrames Source);
		/// <summary>
		/// Edit reports its outcome through the bool like every other Edit here.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Edit();
	}
}
