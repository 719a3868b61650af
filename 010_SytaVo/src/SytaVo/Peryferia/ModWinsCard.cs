/*
 * Declares the winscard.dll entry points for PC/SC card access: establishing and releasing a
 * context, listing readers, connecting to a card, exchanging APDUs and disconnecting. Each call
 * returns a PC/SC result code, where zero means success.
 */
using System;
using System.Runtime.InteropServices;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// The PC/SC calls of winscard.dll that the contactless card reader uses.
    /// </summary>
    public static class ModWinsCard
    {
        public const int SCARD_PROTOCOL_T0 = 0x01;
        public const int SCARD_PROTOCOL_T1 = 0x02;

        /// <summary>
        /// Laid out sequentially to match the native two-field protocol header; cbPciLength holds
        /// the size of this struct, 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SCARD_IO_REQUEST
        {
            public int dwProtocol;
            public int cbPciLength;
        }

        [DllImport("winscard.dll")]
        public static extern int SCardEstablishContext(int dwScope, int pvReserved1, int pvReserved2, ref IntPtr phContext);

        [DllImport("winscard.dll")]
        public static extern int SCardReleaseContext(IntPtr hContext);

        /// <summary>
        /// The ANSI form returns the reader names as one buffer of null-terminated strings.
        /// pcchReaders passes the buffer size in and returns the needed size.
        /// </summary>
        [DllImport("winscard.dll", EntryPoint = "SCardListReadersA", CharSet = CharSet.Ansi)]
        public static extern int SCardListReaders(IntPtr hContext, byte[] mszGroups, byte[] mszReaders, ref int pcchReaders);

        [DllImport("winscard.dll", EntryPoint = "SCardConnectA", CharSet = CharSet.Ansi)]
        public static extern int SCardConnect(IntPtr hContext, string szReaderName, int dwShareMode, int dwPrefProtocol, ref IntPtr phCard, ref int ActiveProtocol);

        [DllImport("winscard.dll")]
        public static extern int SCardDisconnect(IntPtr hCard, int Disposition);

        [DllImport("winscard.dll")]
        public static extern int SCardTransmit(IntPtr hCard, ref SCARD_IO_REQUEST pioSendRequest, byte[] SendBuff, int SendBuffLen, ref SCARD_IO_REQUEST pioRecvRequest, byte[] RecvBuff, ref int RecvBuffLen);
    }
}
