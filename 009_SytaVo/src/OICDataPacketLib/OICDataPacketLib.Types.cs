namespace OICDataPacketLib
{
    // The base interface of the library's collections: the members that its collections'
    // classes implement once for it (each collection's Items keeps its own item type).
    public interface IDispatchCollection
    {
        int Add(object Item);
        void Clear();
    }

    // The library's coclass interfaces (each one the default interface of its class) and the
    // value object that IOICDPLValues hands out; written from their callers in this folder.
    public interface OICDPLComDevice : IOICDPLDevice { }
    public interface OICDPLCommHubDevice : IOICDPLDevice { }
    public interface OICDPLDevice : IOICDPLDevice { }
    public interface OICDPLDeviceStatistics : IOICDPLDeviceStatistics { }
    public interface OICDPLFieldDef : IOICDPLFieldDef { }
    public interface OICDPLFieldDefs : IOICDPLFieldDefs { }
    public interface OICDPLFileDriver : IOICDPLFileDriver { }
    public interface OICDPLFlow : IOICDPLFlow { }
    public interface OICDPLFlowItem : IOICDPLFlowItem { }
    public interface OICDPLFlowItems : IOICDPLFlowItems { }
    public interface OICDPLFlows : IOICDPLFlows { }
    public interface OICDPLFrame : IOICDPLFrame { }
    public interface OICDPLFrameItem : IOICDPLFrameItem { }
    public interface OICDPLFrameItems : IOICDPLFrameItems { }
    public interface OICDPLFrames : IOICDPLFrames { }
    public interface OICDPLPacket : IOICDPLPacket { }
    public interface OICDPLPacketDef : IOICDPLPacketDef { }
    public interface OICDPLPacketDefs : IOICDPLPacketDefs { }
    public interface OICDPLPacketLibrary : IOICDPLPacketLibrary { }
    public interface OICDPLProtocol : IOICDPLProtocol { }
    public interface OICDPLTCPDevice : IOICDPLDevice { }
    public interface OICDPLTapiDevice : IOICDPLDevice { }
    public interface OICDPLUDPDevice : IOICDPLDevice { }
    public interface OICDPLValue { }
    public interface OICDPLValues : IOICDPLValues { }
}
