/*
 * Declares the managed view of a COM type library for packets, packet definitions, a packet
 * library, a protocol, value collections, devices, device statistics and the enums they pass. No
 * method here has a managed body; each call goes through COM to the registered component named by
 * the Guid on its type. The signatures suggest this flow: a library or protocol creates a packet,
 * the protocol packs it to a string or unpacks a string into it, and a device writes or reads
 * packets over a connection. Most methods report their outcome as a bool or an OICDPLProtocolError
 * value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OICDataPacketLib
{
	/// <summary>
	/// Dual interface: early-bound calls use vtable slots that follow the declaration order here,
	/// and late-bound calls use the DispId values. Reordering members or changing a DispId would
	/// send calls to the wrong entry in the component.
	/// </summary>
	[ComImport]
	[Guid("D96D00FC-15A3-4625-A86F-508FD35D9F63")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	public interface IOICDPLPacket
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void LoadDefaults();

		/// <summary>
		/// All three separator arguments are marshaled as BSTRs. Options is a bit set built from
		/// OICDPLDelimitedStrOptions, for example odpldsoDefault.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDelimitedString([In][MarshalAs(UnmanagedType.BStr)] string Delimiter, [In][MarshalAs(UnmanagedType.BStr)] string Brackets, [In][MarshalAs(UnmanagedType.BStr)] string NewLineChar, [In] OICDPLDelimitedStrOptions Options);

		/// <summary>
		/// Takes the input Str plus the same separator and option arguments as GetDelimitedString,
		/// and reports failure as an OICDPLProtocolError instead of a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		OICDPLProtocolError SetFromDelimitedString([In][MarshalAs(UnmanagedType.BStr)] string Str, [In][MarshalAs(UnmanagedType.BStr)] string Delimiter, [In][MarshalAs(UnmanagedType.BStr)] string Brackets, [In][MarshalAs(UnmanagedType.BStr)] string NewLineChar, [In] OICDPLDelimitedStrOptions Options);

		/// <summary>
		/// The value arrives as a BSTR, so its date or time format is parsed by the component, not
		/// by .NET.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		void ForceReceivedDateOrTime([In][MarshalAs(UnmanagedType.BStr)] string DateTimeStr);
	}

	[ComImport]
	[Guid("5D8567E0-2A6A-4633-AFD6-FC68AD16E174")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	public interface IOICDPLPacketDef
	{
		/// <summary>
		/// Source is passed as a COM interface pointer, and the bool result tells whether the copy
		/// succeeded.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		bool CopyFrom([In][MarshalAs(UnmanagedType.Interface)] OICDPLPacketDef Source);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		bool Edit();
	}

	/// <summary>
	/// Members marked new hide the IDispatchCollection members of the same name and give them the
	/// DispIds and typed signatures of this interface.
	/// </summary>
	[ComImport]
	[Guid("15B4B75E-8F78-4C14-8987-DE8FA4053604")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	public interface IOICDPLPacketDefs : IDispatchCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		new int Add([In][MarshalAs(UnmanagedType.IUnknown)] object Item);

		/// <summary>
		/// SpecialName makes this the getter of an indexed Items property. Optional with a default
		/// of 0 lets callers omit the index and get the item at 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		new OICDPLPacketDef get_Items([Optional][DefaultParameterValue(0)] int i);

		/// <summary>
		/// PktType carries a recorded default of 0. The lookup result is returned as an interface
		/// pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OICDPLPacketDef FindByName([In][MarshalAs(UnmanagedType.BStr)] string Name, [DefaultParameterValue(0)][In] int PktType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OICDPLPacketDef FindByID([In][MarshalAs(UnmanagedType.BStr)] string ID, [DefaultParameterValue(0)][In] int PktType);

		/// <summary>
		/// Loading and saving take only a file name string, and the bool result is the only failure
		/// signal.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		bool LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		bool SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		bool CopyFrom([In][MarshalAs(UnmanagedType.Interface)] OICDPLPacketDefs Source);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		bool Edit();
	}

	[ComImport]
	[Guid("7BE115AE-028C-4022-BF90-F45028328E9D")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	public interface IOICDPLPacketLibrary
	{
		/// <summary>
		/// Declared before LoadFromFile although its DispId is higher. The vtable slot follows this
		/// declaration order while late binding uses the DispId, so both must stay as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		bool SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		bool LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// PktDef is marshaled as a VARIANT (UnmanagedType.Struct), so any value the component
		/// accepts can be passed, not only one object type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OICDPLPacket CreatePacket([In][MarshalAs(UnmanagedType.BStr)] string PktID, [In][MarshalAs(UnmanagedType.Struct)] object PktDef, [In] OICDPLPacketType PktType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		bool Edit();
	}

	[ComImport]
	[Guid("6CDE30D1-0E4F-4F70-AB44-AFF2369D3357")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	public interface IOICDPLProtocol
	{
		/// <summary>
		/// The packed text comes back through the out BSTR PktStr. The return value reports any
		/// protocol error.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		OICDPLProtocolError PackPacket([In][MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet, [MarshalAs(UnmanagedType.BStr)] out string PktStr);

		/// <summary>
		/// The caller supplies the Packet object, and the component fills it from PktStr instead of
		/// returning a new one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		OICDPLProtocolError UnpackPacket([In][MarshalAs(UnmanagedType.BStr)] string PktStr, [In][MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OICDPLPacket CreatePacket([In][MarshalAs(UnmanagedType.BStr)] string PktID, [In][MarshalAs(UnmanagedType.Struct)] object PktDef, [In] OICDPLPacketType PktType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		bool Edit();
	}

	/// <summary>
	/// Value collection built on IDispatchCollection. Add, Items and Clear hide the base members
	/// and are given their own DispIds.
	/// </summary>
	[ComImport]
	[Guid("A91FF574-E9A3-449B-97A1-8E22DA647905")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComVisible(true)]
	public interface IOICDPLValues : IDispatchCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		new int Add([In][MarshalAs(UnmanagedType.IUnknown)] object Item);

		/// <summary>
		/// Unlike the packet definition collection, the index i here has no default and must always
		/// be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		new OICDPLValue get_Items([In] int i);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		new void Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		bool CopyFrom([In][MarshalAs(UnmanagedType.Interface)] OICDPLValues Source);
	}

	/// <summary>
	/// A ComImport class: new OICDPLDeviceClass() asks COM to create the object with this Guid.
	/// ClassInterfaceType.None exposes only the listed interfaces, and FHidden keeps it out of type
	/// browsers.
	/// </summary>
	[Guid("2EA02094-104A-4A35-861E-F6DBD8E6497C")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
	[ComImport]
	public class OICDPLDeviceClass : IOICDPLDevice, OICDPLDevice
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern bool Connect();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern bool Disconnect();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern bool ModeSwitch();

		/// <summary>
		/// Sends the given packet and reports the outcome as an OICDPLProtocolError.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern OICDPLProtocolError WritePacket([In][MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		/// <summary>
		/// Fills the caller-supplied Packet with what is read instead of allocating one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern OICDPLProtocolError ReadPacket([In][MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern OICDPLProtocolError SendString([In][MarshalAs(UnmanagedType.BStr)] string Buffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void SendACK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void SendNAK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void Abort();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern bool Listen();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		public virtual extern bool Reset();

		/// <summary>
		/// InputBuffer is an out BSTR, so whatever the caller's variable held before is not sent to
		/// the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(205)]
		public virtual extern bool ClearInputBuffer([MarshalAs(UnmanagedType.BStr)] out string InputBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(206)]
		public virtual extern void SendEOT();

		/// <summary>
		/// Buffer is marshaled in and back out, so the component receives the current string and
		/// may replace it. CharCount and Terminator are passed by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(207)]
		public virtual extern OICDPLProtocolError ReadString([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] int CharCount, [In][MarshalAs(UnmanagedType.BStr)] string Terminator);
	}

	/// <summary>
	/// Creatable COM class whose methods change counters held inside the component, with no managed
	/// state.
	/// </summary>
	[Guid("239FFC89-3E9C-4EB9-A135-035AC5175BB1")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ComImport]
	public class OICDPLDeviceStatisticsClass : IOICDPLDeviceStatistics, OICDPLDeviceStatistics
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void ResetStatistics();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(201)]
		public virtual extern void IncRetransmissions();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		public virtual extern void IncPacketsSent();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		public virtual extern void IncPacketsReceived();

		/// <summary>
		/// Sets the sent count directly, unlike IncPacketsSent, which adds one to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(204)]
		public virtual extern void SetPacketsSent([In] int Value);
	}

	/// <summary>
	/// Each member except odpldcNone is a distinct power of two, so members can be combined with
	/// bitwise OR. The enum lacks the Flags attribute, so combinations print as numbers.
	/// </summary>
	[Guid("26FD1FAD-99FB-4520-A164-3E35D21FF8AC")]
	[ComVisible(true)]
	public enum OICDPLDataConversion
	{
		/// <summary>
		/// Zero means no conversion bits are set. Test for it by equality, because ANDing with it
		/// always gives 0.
		/// </summary>
		odpldcNone = 0x0,
		odpldcShortDate = 0x1,
		odpldcHundredths = 0x2,
		odpldcThousands = 0x4,
		odpldcSigned = 0x8,
		odpldcZeroPadded = 0x10,
		odpldcLeftJustify = 0x20,
		odpldcRightJustify = 0x40,
		odpldcHex = 0x80,
		odpldcStringTerminated = 0x100,
		odpldcFitFieldToData = 0x200,
		odpldcHidden = 0x400,
		odpldcAnotherFieldSize = 0x800,
		odpldcUseRemainingData = 0x1000,
		odpldcNoCharConversion = 0x2000
	}

	/// <summary>
	/// Plain sequential codes from 1 to 7, not bit flags. default(OICDPLDataType) is 0, which
	/// matches no named member.
	/// </summary>
	[Guid("E27B6188-C143-43A0-81E0-AD179FE8EE21")]
	[ComVisible(true)]
	public enum OICDPLDataType
	{
		odpldaString = 0x1,
		odpldaChar = 0x2,
		odpldaBool = 0x3,
		odpldaCurrency = 0x4,
		odpldaInteger = 0x5,
		odpldaDate = 0x6,
		odpldaTime = 0x7
	}

	/// <summary>
	/// The three low bits choose header items. 0x1000 and 0x2000 are modifier bits that combine
	/// with them by OR.
	/// </summary>
	[Guid("356EE39F-025E-40A7-A045-BC0C40DB2646")]
	[ComVisible(true)]
	public enum OICDPLDelimitedStrOptions
	{
		odpldsoPacketType = 0x1,
		odpldsoPacketID = 0x2,
		odpldsoPacketSubID = 0x4,
		/// <summary>
		/// Zero selects no header bits, so only the fields are included. Like odpldcNone, check it
		/// by equality rather than with AND.
		/// </summary>
		odpldsoFieldsOnly = 0x0,
		odpldsoNoConversion = 0x1000,
		odpldsoSmartBrackets = 0x2000,
		/// <summary>
		/// 0x3006 = 0x2000 | 0x1000 | 0x4 | 0x2, which is SmartBrackets, NoConversion, PacketSubID
		/// and PacketID. It leaves out PacketType (0x1).
		/// </summary>
		odpldsoDefault = 0x3006
	}

	/// <summary>
	/// Same IOICDPLDevice members and DispIds as OICDPLDeviceClass, but a different class Guid and
	/// the extra OICDPLComDevice interface.
	/// </summary>
	[Guid("2775E8AE-6F09-4257-93BD-B47F2CBA0987")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class OICDPLComDeviceClass : IOICDPLDevice, OICDPLComDevice
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern bool Connect();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern bool Disconnect();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern bool ModeSwitch();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern OICDPLProtocolError WritePacket([In][MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern OICDPLProtocolError ReadPacket([In][MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern OICDPLProtocolError SendString([In][MarshalAs(UnmanagedType.BStr)] string Buffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void SendACK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void SendNAK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void Abort();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern bool Listen();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		public virtual extern bool Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(205)]
		public virtual extern bool ClearInputBuffer([MarshalAs(UnmanagedType.BStr)] out string InputBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(206)]
		public virtual extern void SendEOT();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(207)]
		public virtual extern OICDPLProtocolError ReadString([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] int CharCount, [In][MarshalAs(UnmanagedType.BStr)] string Terminator);
	}

	/// <summary>
	/// Another IOICDPLDevice coclass, with its own Guid and the OICDPLCommHubDevice interface. Its
	/// DispIds must stay the same as those of the other device classes.
	/// </summary>
	[Guid("AD9A0C41-9DA6-4E34-B1CA-6A2F3F5306F9")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComVisible(true)]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class OICDPLCommHubDeviceClass : IOICDPLDevice, OICDPLCommHubDevice
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern bool Connect();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern bool Disconnect();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern bool ModeSwitch();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern OICDPLProtocolError WritePacket([In][MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern OICDPLProtocolError ReadPacket([In][MarshalAs(UnmanagedType.Interface)] OICDPLPacket Packet);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern OICDPLProtocolError SendString([In][MarshalAs(UnmanagedType.BStr)] string Buffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void SendACK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void SendNAK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void Abort();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern bool Listen();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		public virtual extern bool Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(205)]
		public virtual extern bool ClearInputBuffer([MarshalAs(UnmanagedType.BStr)] out string InputBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(206)]
		public virtual extern void SendEOT();

		/// <summary>
		/// Same in/out BSTR contract as the other device classes: the caller's string goes in and
		/// may come back changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(207)]
		public virtual extern OICDPLProtocolError ReadString([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] int CharCount, [In][MarshalAs(UnmanagedType.BStr)] string Terminator);
	}
}
