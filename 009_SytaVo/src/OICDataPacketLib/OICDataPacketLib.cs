/*
 * Declares managed views of COM interfaces from a packet-device library so .NET code can call an
 * existing COM server: a device with connect, packet and string I/O calls, its statistics
 * counters, and editable collections of field definitions, flows, flow items, frames and frame
 * items. None of them is implemented here. Each is ComImport and dual, so the runtime callable
 * wrapper reaches a method either by vtable slot, in declaration order, or through IDispatch by
 * its DispId. The five collection interfaces extend IDispatchCollection, and each adds Add, an
 * indexed get_Items, Clear, CopyFrom and Edit. Strings cross as BSTRs and object values as
 * VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OICDataPacketLib {
    /// <summary>
    /// Binds to the existing COM interface with this GUID. Early-bound calls use vtable slots in
    /// the order the methods are declared, so reordering or inserting a member misaligns every
    /// later call even though the DispIds stay the same.
    /// </summary>
    [ComImport()]
    [Guid("3682FAEB-B42A-40BD-90FC-3CA8AAC79717")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComVisible(true)]
    public interface IOICDPLDevice {
        /// <summary>
        /// With no PreserveSig, each declared return value is the COM retval and a failing HRESULT
        /// is thrown as an exception, so a false result means the call succeeded and reported
        /// false.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Connect();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Disconnect();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ModeSwitch();
        /// <summary>
        /// The packet is passed as a COM interface pointer rather than by value, and the result is
        /// an OICDPLProtocolError rather than a bool.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICDPLProtocolError WritePacket([MarshalAs(UnmanagedType.Interface), In] OICDPLPacket Packet);
        /// <summary>
        /// Packet is marked In only, so whatever the read produces must land in the object behind
        /// the pointer; the caller's reference itself is never replaced.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICDPLProtocolError ReadPacket([MarshalAs(UnmanagedType.Interface), In] OICDPLPacket Packet);
        /// <summary>
        /// DispId 19 sits between 9 and 11; late-bound callers find this method by that number,
        /// while early-bound calls reach it by its position after ReadPacket.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICDPLProtocolError SendString([MarshalAs(UnmanagedType.BStr), In] string Buffer);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendACK();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendNAK();
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Listen();
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Reset();
        /// <summary>
        /// The out string arrives as a BSTR that the marshaller converts to a managed string and
        /// frees; it may be null if the COM side returns no BSTR.
        /// </summary>
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ClearInputBuffer([Out, MarshalAs(UnmanagedType.BStr)] out string InputBuffer);
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendEOT();
        /// <summary>
        /// Buffer is In/Out: the caller's string goes out as a BSTR and is replaced by whatever
        /// BSTR the COM side hands back, while CharCount and Terminator only go in.
        /// </summary>
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICDPLProtocolError ReadString([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] int CharCount, [MarshalAs(UnmanagedType.BStr), In] string Terminator);
    }

    /// <summary>
    /// A COM object's wrapper is cast to this interface to reach these counters; the cast performs
    /// QueryInterface for this GUID and throws InvalidCastException when the object does not
    /// support it.
    /// </summary>
    [ComVisible(true)]
    [Guid("3A2F9238-DDB1-4C4E-BF5B-7D1E4AC2EF3D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IOICDPLDeviceStatistics {
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetStatistics();
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IncRetransmissions();
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IncPacketsSent();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        void IncPacketsReceived();
        /// <summary>
        /// Value is a 32-bit int, matching a COM long.
        /// </summary>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPacketsSent([In] int Value);
    }

    [ComImport]
    [ComVisible(true)]
    [Guid("2F8870FA-739F-4116-8C58-B56F15EFF598")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IOICDPLFieldDef {
        /// <summary>
        /// Value crosses as a VARIANT, so a boxed managed value is converted by its runtime type,
        /// for example an int to VT_I4 and a string to VT_BSTR; Offset is -1 when a C# caller omits
        /// it.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool PasteValue([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Buffer, [MarshalAs(UnmanagedType.Struct), In] object Value, int Offset = -1);
        /// <summary>
        /// Value comes back as a VARIANT converted to a boxed managed object, so callers must check
        /// its runtime type before unboxing or casting.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ExtractValue([MarshalAs(UnmanagedType.BStr), In] string Buffer, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Edit();
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CopyFrom([MarshalAs(UnmanagedType.Interface), In] OICDPLFieldDef Source);
    }

    [Guid("31BADCE2-878A-49FF-87F7-4719C2ACE635")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [ComVisible(true)]
    public interface IOICDPLFieldDefs : IDispatchCollection {
        /// <summary>
        /// The item crosses as a raw IUnknown, so any COM-visible object passes the marshaller and
        /// any type check happens on the COM side.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add([MarshalAs(UnmanagedType.IUnknown), In] object Item);
        /// <summary>
        /// Declared as a plain method, so C# calls it as get_Items(i); i is 0 when omitted, and the
        /// result is a typed interface pointer wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new OICDPLFieldDef get_Items([In] int i = 0);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OICDPLFieldDef FindByName([MarshalAs(UnmanagedType.BStr), In] string Name);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OICDPLFieldDef FindByID([MarshalAs(UnmanagedType.BStr), In] string ID);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CopyFrom([MarshalAs(UnmanagedType.Interface), In] OICDPLFieldDefs Source);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Edit();
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("85ECD6CC-7BF5-4AA7-83EF-C44E31B35EDC")]
    [ComImport]
    [ComVisible(true)]
    public interface IOICDPLFileDriver {
        /// <summary>
        /// Execute is the only member, so in the dual vtable it takes slot 7, after the three
        /// IUnknown and four IDispatch slots.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Execute();
    }

    [ComImport]
    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("C1444D91-E11D-40E3-9290-A47F892D99A9")]
    public interface IOICDPLFlow {
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Edit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool CopyFrom([MarshalAs(UnmanagedType.Interface), In] OICDPLFlow Source);
    }

    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C031F029-0709-489B-AA15-9F8A94A80C79")]
    [ComImport]
    public interface IOICDPLFlowItem {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Edit();
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CopyFrom([MarshalAs(UnmanagedType.Interface), In] OICDPLFlowItem Source);
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComVisible(true)]
    [Guid("4FF9A09E-9B8F-4192-97BE-90B8FB165DA1")]
    public interface IOICDPLFlowItems : IDispatchCollection {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add([In, MarshalAs(UnmanagedType.IUnknown)] object Item);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new OICDPLFlowItem get_Items([In] int i);
        /// <summary>
        /// FindFirstID and FindNextID take no arguments, so what FindNextID returns depends on
        /// state kept by the COM object rather than on anything passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindFirstID();
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindNextID();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICDPLFlowItem FindFirstByID([MarshalAs(UnmanagedType.BStr), In] string ID);
        /// <summary>
        /// Unlike FindNextID, this takes the ID again on each call, which is then passed to the COM
        /// side alongside whatever position the object keeps.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OICDPLFlowItem FindNextByID([In, MarshalAs(UnmanagedType.BStr)] string ID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool Edit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool CopyFrom([MarshalAs(UnmanagedType.Interface), In] OICDPLFlowItems Source);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Clear();
    }

    [Guid("75C4D15D-9C1E-44BA-B1CD-44A165A8CF37")]
    [ComImport]
    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IOICDPLFlows : IDispatchCollection {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add([MarshalAs(UnmanagedType.IUnknown), In] object Item);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new OICDPLFlow get_Items([In] int i);
        /// <summary>
        /// DefaultParameterValue(0) records 0 as FlowType's default in metadata; without an
        /// Optional attribute, C# callers still pass FlowType explicitly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        OICDPLFlow FindByFlowType([In, DefaultParameterValue(0)] int FlowType);
        /// <summary>
        /// LoadFromFile and SaveToFile report their outcome as a bool; only a failing HRESULT from
        /// the COM call surfaces as an exception.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Edit();
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OICDPLFlows Source);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        new void Clear();
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("5C0F7AFB-A5EA-44B9-B255-D28A8FA89BCF")]
    [ComImport]
    [ComVisible(true)]
    public interface IOICDPLFrame {
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CopyFrom([MarshalAs(UnmanagedType.Interface), In] OICDPLFrame Source);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Edit();
    }

    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("F962AD15-7EE7-46E9-81E4-6949616F6E5F")]
    [ComImport()]
    public interface IOICDPLFrameItem {
        /// <summary>
        /// ValueIndex selects a value on the COM side, and the text returns as a BSTR converted to
        /// a new managed string.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ValueToStr([In] int ValueIndex);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string ItemStr);
        /// <summary>
        /// buff is copied into a BSTR for the call, and the result comes back as a separate string,
        /// so the caller's string is not changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CalculateChecksum([MarshalAs(UnmanagedType.BStr), In] string buff);
        /// <summary>
        /// CounterToStr takes no arguments, so its result depends only on state held by the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CounterToStr();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool CopyFrom([MarshalAs(UnmanagedType.Interface), In] OICDPLFrameItem Source);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Edit();
    }

    [Guid("8DC8687D-2300-4B59-B3B3-39194A9156D4")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    [ComVisible(true)]
    public interface IOICDPLFrameItems : IDispatchCollection {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add([In, MarshalAs(UnmanagedType.IUnknown)] object Item);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new OICDPLFrameItem get_Items([In] int i);
        /// <summary>
        /// ItemType carries the same metadata-only default of 0 as FlowType above, so C# callers
        /// supply both arguments.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICDPLFrameItem FindByID([In, MarshalAs(UnmanagedType.BStr)] string ID, [In, DefaultParameterValue(0)] int ItemType);
        /// <summary>
        /// Declared after FindByID even though its DispId is lower; early binding uses the declared
        /// position, so the two must not be swapped to match the DispIds.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OICDPLFrameItem FindByItemType([In] int ItemType);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool CopyFrom([MarshalAs(UnmanagedType.Interface), In] OICDPLFrameItems Source);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Edit();
    }

    [Guid("093419CF-B886-458C-ADF1-9D9EDFD37EA5")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComVisible(true)]
    public interface IOICDPLFrames : IDispatchCollection {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add([MarshalAs(UnmanagedType.IUnknown), In] object Item);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new OICDPLFrame get_Items([In] int i);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OICDPLFrame FindByPacketType([In] int PacketType);
        /// <summary>
        /// Both the ID and the PacketType are required arguments, unlike FindByPacketType, which
        /// takes the type alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OICDPLFrame FindByPacketID([In, MarshalAs(UnmanagedType.BStr)] string ID, [In] int PacketType);
        /// <summary>
        /// The file name goes to the COM side as a BSTR, and success or failure returns as a bool
        /// rather than as an exception.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool CopyFrom([MarshalAs(UnmanagedType.Interface), In] OICDPLFrames Source);
        /// <summary>
        /// Edit takes no arguments and returns only a bool, so any editing and its outcome are
        /// decided entirely on the COM side.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Edit();
    }
}
