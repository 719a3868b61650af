using System;

namespace PrintClient
{
    /// <summary>
    /// Event means operations concern sending or recivcing protocol messages
    /// </summary>
    public delegate void ProtocolReadWriteEventHandler(object sender, ProtocolReadWriteEventArgs e);



    /// <summary>
    /// Type of frame
    /// </summary>
    public enum TcpFrameTyp
    {
        /// <summary>
        /// Frame codes are sent as numbers, so existing values must not change.
        /// </summary>
        NOT_SET = 0,
        PARAGON = 101,
        FAKTURA = 102,
        NIEFISKALNY = 103,
        COMMANDSTRING = 199,
        /// <summary>
        /// Reply codes start at 1000, apart from the request codes.
        /// </summary>
        OK = 1001,
        ERROR = 1010,
        DRUKARKA_ZAJETA = 1011,

        RAPORT_DOBOWY5 = 112,
        RAPORT_OKRESOWY8 = 120,
        RAPORT_KASOWY = 130,

        KASA_WPLATA = 191,
        KASA_WYPLATA = 192,
        
        HARDWARE_INFO = 900,
        SET_ZEGAR = 901,
        GET_ZEGAR = 902,
        STATUS = 910,
        GET_WDR_NR=920,
        SZUFLADA_OTWORZ=999
    }

    /// <summary>
    /// Direction of data exchange
    /// </summary>
    public enum ProtocolReadWriteDirection
    {
        /// <summary>
        /// Used in read/write events to tell sent messages from received ones.
        /// </summary>
        Send,
        Recaive
    }
}
