/*
 * Holds the outcome of a payment: authorization result, status, date, authorization code, card,
 * tags and the raw response. The first constructor derives the code, date and card from the tags.
 * The second runs the first and then overwrites those three with explicit values. Tags are keyed
 * by ID, so two tags with the same ID in the array make Add throw.
 */
using System;
using System.Collections.Generic;

namespace POS.BaseClasses
{
    public class DoPaymentResult
    {
        public const int TRANSACTION_STATUS_OK = 0;
        public const int TRANSACTION_STATUS_CANCELED = -1;
        
        private Dictionary<TLVTagID, TLVTag> _tags;
        
        private int _autorizationResult;        
        private DateTime _transactionDate;

        public Dictionary<TLVTagID, TLVTag>.ValueCollection Tags { get { return _tags.Values; } }
        
        public int AutorizationResult { get { return _autorizationResult; } }
        public int TransactionStatus { get; private set; }

        public DateTime TransactionDate { get { return _transactionDate; } }
        public string AutorizationCode { get; private set; }
        public CardData Card { get; private set; }
        public object OrginalResponseData { get; private set; }
        
        public DoPaymentResult(int autorizationResult, int transactionStatus, TLVTag[] TLVTags = null, object response = null)
        {
            _autorizationResult = autorizationResult;
            TransactionStatus = transactionStatus;
            _tags = new Dictionary<TLVTagID, TLVTag>();
            OrginalResponseData = response;
            string transactionDateString;

            if (TLVTags != null)
            {
                foreach (var tag in TLVTags)
                {
                    // The cast goes through ushort, so the high bits of an ID above 0xFFFF are
                    // dropped before it becomes the key.
                    _tags.Add((TLVTagID)(ushort)tag.TagID, tag);
                }
            }
            
            // Joins the text of the two tags. A missing tag contributes an empty string, so with
            // neither tag present the code is empty.
            AutorizationCode = getStringFormTag(TLVTagID._1A08) + getStringFormTag(TLVTagID._1B19);
            // Today at midnight is the fallback date when tag _9A is absent or empty.
            _transactionDate = DateTime.Today;
            transactionDateString = getStringFormTag(TLVTagID._9A);
            // The first two digits plus 2000 give the year, the next two the month and the last
            // two the day. A value of fewer than six characters makes Substring throw.
            if (!String.IsNullOrEmpty(transactionDateString))
                _transactionDate = new DateTime(2000 + int.Parse(transactionDateString.Substring(0, 2)), int.Parse(transactionDateString.Substring(2, 2)), int.Parse(transactionDateString.Substring(4, 2)));

            transactionDateString = getStringFormTag(TLVTagID._9F21);
            // Six digits read as hours, minutes and seconds are added to the date. For example,
            // "143005" adds 14 h 30 min 5 s.
            if (!String.IsNullOrEmpty(transactionDateString))
                _transactionDate = _transactionDate.Add(new TimeSpan(int.Parse(transactionDateString.Substring(0, 2)), int.Parse(transactionDateString.Substring(2, 2)), int.Parse(transactionDateString.Substring(4, 2))));

            Card = new CardData(getStringFormTag(TLVTagID._1A04), getStringFormTag(TLVTagID._1A05));
        }
        
        public DoPaymentResult(int autorizationResult, string autorizationCode, int transactionStatus, DateTime transactionDate, string cardName, string cardNumer, object response, TLVTag[] TLVTags = null)
        : this(autorizationResult, transactionStatus, TLVTags, response)
        {
            AutorizationCode = autorizationCode;
            _transactionDate = transactionDate;

            Card = new CardData(cardName, cardNumer);
        }

        private string getStringFormTag(TLVTagID tagId)
        {
            if (_tags.ContainsKey(tagId)) return _tags[tagId].ValueString;

            return "";
        }

    }
}
