/*
 * Packet kinds whose nonzero values are distinct powers of two, so OR-ed combinations never
 * collide.
 */
using System;
using System.Runtime.InteropServices;

namespace OICDataPacketLib {
	[Guid("71A36D0D-1DD3-4315-9482-329295C68357")]
	[ComVisible(true)]
	public enum OICDPLPacketType
	{
	    odplptUnknown = 0,
	    odplptStart = 1,
	    odplptWrite = 2,
	    odplptRead = 4,
	    odplptError = 8,
	    odplptStartEx = 16
	}
}
