/*
 * Parses the fixed-width end-of-transaction payload into typed fields and exposes four EMV values
 * as TLV tags. Parse reads every field at a fixed offset, converts the numeric ones and keeps text
 * fields with their padding. Everything from index 273 on is kept as EmvData, which GetTLVString
 * then slices at its own offsets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using POS.BaseClasses;

namespace POS.Ingenico
{
    public class ISelfTransactionEndData
    {
        public byte TransactionResult { get; private set; }
        public string AcquirerID { get; private set; }
        public string TransactionType { get; private set; }
        public int TicketNumber { get; private set; }
        public int CardType { get; private set; } //ISF_STATUS_200_TYPE_CARD 
        public string STAN { get; private set; }
        public decimal Amount { get; private set; }
        public DateTime DateTime { get; private set; } 
        public int ApprovalType { get; private set; }
        public string AcquirerName { get; private set; }
        public string PAN { get; private set; }
        public bool WarningCardIN { get; private set; }
        public string ServiceID { get; private set; }
        public string PreAutorizationCode { get; private set; }
        public string ReceiptRows { get; private set; }
        public string MessagePOS { get; private set; }
        public string ApprovalCode { get; private set; }
        public string MerchantIdenifier { get; private set; }
        public string IssuerCode { get; private set; }
        public string ActionCode { get; private set; }
        public string AuthorizationResponseCode { get; private set; }
        public string OperationType { get; private set; }
        public string TransactionIdentifier { get; private set; }
        public string EmvData { get; private set; }

        /// <summary>
        /// Offsets are relative to EmvData, which therefore needs at least 275 characters; the four
        /// tags take 16, 4, 3 and 32 characters of it.
        /// </summary>
        public POS.BaseClasses.TLVTag[] GetTLVString()
        {
            return new List<POS.BaseClasses.TLVTag>
            {
                new TLVTag(TLVTagID._9F06, EmvData.Substring(106, 16)),
                new TLVTag(TLVTagID._95, EmvData.Substring(122, 4)),
                new TLVTag(TLVTagID._9F1A, EmvData.Substring(126, 3)),
                new TLVTag(TLVTagID._4F, EmvData.Substring(243, 32)),
            }.ToArray();
        }

        public static ISelfTransactionEndData Parse(string data)
        {
            var result = new ISelfTransactionEndData();
            // Data needs at least 273 characters or Substring throws; exactly 273 characters gives
            // an empty EmvData.
            result.TransactionResult = byte.Parse(data.Substring(0, 2));
            result.AcquirerID = data.Substring(2, 11);
            result.TransactionType = data.Substring(13, 3);
            result.TicketNumber = Int32.Parse(data.Substring(16, 6));
            result.CardType = Int32.Parse(data.Substring(22, 1));
            result.STAN = data.Substring(23, 6);
            // Eight digits in hundredths, so "00001250" gives 12.50.
            result.Amount = (decimal)Int32.Parse(data.Substring(29, 8))/100;
            // An all-zero timestamp is not parsed and leaves DateTime at DateTime.MinValue; any
            // other value must match day, month, two-digit year, hours, minutes and seconds, or
            // ParseExact throws.
            if (data.Substring(37, 12) != "000000000000")
                result.DateTime = DateTime.ParseExact(data.Substring(37, 12), "ddMMyyHHmmss", CultureInfo.InvariantCulture);
            result.ApprovalType = Int32.Parse(data.Substring(49, 1));
            result.AcquirerName = data.Substring(50, 16);
            result.PAN = data.Substring(66, 19);
            // Any nonzero digit sets the warning.
            result.WarningCardIN = Int32.Parse(data.Substring(85, 1)) > 0;
            result.ServiceID = data.Substring(86, 4);
            result.PreAutorizationCode = data.Substring(90, 12);
            // Receipt rows take 120 characters, indexes 103–222; character 102, between the
            // pre-authorization code and the receipt rows, is not read.
            result.ReceiptRows = data.Substring(103, 120);
            result.MessagePOS = data.Substring(223, 16);
            result.ApprovalCode = data.Substring(239, 6);
            result.MerchantIdenifier = data.Substring(245, 15);
            result.IssuerCode = data.Substring(260, 5);
            result.ActionCode = data.Substring(265, 3);
            result.AuthorizationResponseCode = data.Substring(268, 2);
            result.OperationType = data.Substring(270, 1);
            result.TransactionIdentifier = data.Substring(271, 2);
            result.EmvData = data.Substring(273, data.Length - 273);

            return result;
        }
    }
}
