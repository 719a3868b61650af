/*
 * Enumerations for a SIXml terminal session: receipt requests, recipients, card reader, management
 * and connection states, and the functions with their groups.
 */
using System.Collections.Generic;

namespace POS.WorldLine.SiXml
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so reordering or inserting a
    /// member changes the numbers. The first member is each enum's default.
    /// </summary>
    public enum ReceiptRequestType
    {
        Reprint,
        List
    }

    public enum Recipient
    {
        Merchant,
        Cardholder
    }

    public enum CardReaderStatus
    {
        Unknown,
        CardReaderClosed,
        CardManuallyEntered,
        CardSwiped,
        CardNotRemoved,
        CardPresented,
        CardReaderEmpty,
        CardInserted,
        CardEjected
    }

    public enum ManagementStatus
    {
        Unknown,
        Closed,
        Open,
        Dialog
    }

    /// <summary>
    /// Thirteen members, numbered from 0 (Login) to 12 (KeepAlive).
    /// </summary>
    public enum Function
    {
        Login,
        Logout,
        Commit,
        Balance,
        Activate,
        Deactivate,
        FeatureRequest,
        TerminalStatus,
        Purchase,
        Reconciliation,
        ReceiptRequest,
        SystemInformation,
        KeepAlive
    }
    public enum FunctionGroup
    {
        Admin,
        Status,
        FinTransaction
    }
    /// <summary>
    /// Connection status according to SIXml document
    /// </summary>
    public enum ConnectionStatus
    {
        /// <summary>
        /// Unknown is 0 and the default, so an unset status reads as Unknown.
        /// </summary>
        Unknown,
        Disconnected,
        LoggedOut,
        LoggedIn
    }
}
