/*
 * Result codes returned by the packet, protocol and device calls. 0 means OK, and the other values
 * sit in separate numeric bands (1–7, 16–18, 32–33, 64–70 and 100), so range tests must respect
 * those gaps.
 */
using System;
using System.Runtime.InteropServices;

namespace OICDataPacketLib {
	[Guid("62348443-7FB2-48B2-9327-1378BC395880")]
	[ComVisible(true)]
	public enum OICDPLProtocolError
	{
	    odplpeOK = 0,
	    odplpeUnknownPacket = 1,
	    odplpeBadPacketLen = 2,
	    odplpeInvalidPacket = 3,
	    odplpeBadChecksum = 4,
	    odplpeUnknownPacketStructure = 5,
	    odplpeUndefinedFlow = 6,
	    odplpeInvalidData = 7,
	    odplpeEndOfData = 16,
	    odplpeNoData = 17,
	    odplpeEndOfTransmission = 18,
	    odplpeNak = 32,
	    odplpeTimeout = 33,
	    odplpeRejected = 64,
	    odplpeUnexpected = 65,
	    odplpeDeviceDoesntRespond = 66,
	    odplpeCantConnect = 67,
	    odplpeDisconnected = 68,
	    odplpeDeviceBusy = 69,
	    odplpeDeviceError = 70,
	    odplpeUserBreak = 100
	}
}
