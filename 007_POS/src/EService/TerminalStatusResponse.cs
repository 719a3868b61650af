/*
 * Parses status and transaction-end payloads from comma-separated text. TerminalStatusResponse
 * reads a hex status and an optional sequence number straight from the frame parameters on each
 * access. It parses the fourth parameter once into TerminalStatusData, which holds input limits
 * and a prompt. TransactionDetailsData, built by TransactionEndResponse, maps fixed comma
 * positions to card, authorization and currency fields, and any position past the end of the list
 * leaves its field at the default.
 */
using POS.BaseClasses;
using System;

namespace POS.EService
{
    /// <summary>
    /// Built from one comma list in the order: minimum count, maximum count, allowed characters,
    /// allowed special characters, prompt text.
    /// </summary>
    public class TerminalStatusData
    {

        public int MinimalCharacterCount { get; private set; }
        public int MaximalCharacterCount { get; private set; }
        public string AllowedCharacters { get; private set; }
        public string AllowedSpecialCharacters { get; private set; }
        public string PromptText { get; private set; }

        public TerminalStatusData(string data)
        {
            var param = data.Split(',');
            // An empty count field gives 0, while a non-numeric one throws FormatException.
            if (param.Length > 0) { this.MinimalCharacterCount = string.IsNullOrEmpty(param[0]) ? 0 : int.Parse(param[0]); }
            if (param.Length > 1) { this.MaximalCharacterCount = string.IsNullOrEmpty(param[1]) ? 0 : int.Parse(param[1]); }
            if (param.Length > 2) { this.AllowedCharacters = param[2]; }
            if (param.Length > 3) { this.AllowedSpecialCharacters = param[3]; }
            if (param.Length > 4) { this.PromptText = param[4]; }
        }

    }

    /// <summary>
    /// Field positions are fixed: 0 to 15 hold authorization, card, terminal and amount data, 24 to
    /// 29 and 32 hold the currency fields, and 33 holds the TLV tags. Positions 16 to 23, 30 and 31
    /// are not read here.
    /// </summary>
    public class TransactionDetailsData
    {

        public string AutorizationCode { get; private set; }
        public string ServerMessage { get; private set; }
        public string MerchantID { get; private set; }
        public string CardNumber { get; private set; }
        public string CardBrand { get; private set; }
        public DateTime DateAndTime { get; private set; }
        public string Reader { get; private set; }
        public string TerminalID { get; private set; }
        public string TransactionNumber { get; private set; }
        public string AutorizationType { get; private set; }
        public decimal TransactionAmount { get; private set; }
        public string AutorizationMethod { get; private set; }
        public string ATC { get; private set; }
        public string AC { get; private set; }
        public string AID { get; private set; }
        public string TransactionCurrency { get; private set; }
        public string TerminalCurrency { get; private set; }
        public decimal? TransactionAmountInCurrency { get; private set; }
        public string CurrencyRate { get; private set; }
        public string DccText1 { get; private set; }
        public string DccText2 { get; private set; }
        public int? DccCurrencyExponent { get; private set; }
        public string TLVTags { get; private set; }


        public TransactionDetailsData(string data)
        {
            var param = data.Split(',');
            if (param.Length > 0) { this.AutorizationCode = param[0]; }
            if (param.Length > 1) { this.ServerMessage = param[1]; }
            if (param.Length > 2) { this.MerchantID = param[2]; }
            if (param.Length > 3) { this.CardNumber = param[3]; }
            // The date at position 4 and the time at position 5 are joined with a space and parsed
            // exactly against "yyyy.MM.dd HH:mm:ss". An empty date leaves DateAndTime at
            // DateTime.MinValue, and any other mismatch throws FormatException.
            if (param.Length > 5 && param[4].Length > 0) { this.DateAndTime = DateTime.ParseExact(param[4] + ' ' + param[5], "yyyy.MM.dd HH:mm:ss", null); }
            if (param.Length > 6) { this.CardBrand = param[6]; }
            if (param.Length > 7) { this.Reader = param[7]; }
            if (param.Length > 8) { this.TerminalID = param[8]; }
            if (param.Length > 9) { this.TransactionNumber = param[9]; }
            if (param.Length > 10) { this.AutorizationType = param[10]; }
            // The amount is an integer count of hundredths, so "1250" becomes 12.50. A value
            // beyond int range throws OverflowException, and an empty field throws FormatException
            // because emptiness is not checked here as it is at position 26.
            if (param.Length > 11) { this.TransactionAmount = (decimal)int.Parse(param[11]) / (decimal)100.0; }
            if (param.Length > 12) { this.AutorizationMethod = param[12]; }
            if (param.Length > 13) { this.ATC = param[13]; }
            if (param.Length > 14) { this.AC = param[14]; }
            if (param.Length > 15) { this.AID = param[15]; }
            if (param.Length > 24) { this.TransactionCurrency = param[24]; }
            if (param.Length > 25) { this.TerminalCurrency = param[25]; }
            // The property is nullable, so an empty field leaves null instead of zero.
            if (param.Length > 26 && param[26].Length > 0) { this.TransactionAmountInCurrency = (decimal)int.Parse(param[26]) / (decimal)100.0; }
            if (param.Length > 27) { this.CurrencyRate = param[27]; }
            if (param.Length > 28) { this.DccText1 = param[28]; }
            if (param.Length > 29) { this.DccText2 = param[29]; }
            if (param.Length > 32 && param[32].Length > 0) { this.DccCurrencyExponent = int.Parse(param[32]); }
            if (param.Length > 33) { this.TLVTags = param[33]; }



        }

    }


    public class TerminalStatusResponse : ResponseFrame
    {
        /// <summary>
        /// Parsed from hexadecimal on every read, so "1A" gives status 26. A frame with fewer than
        /// two parameters throws IndexOutOfRangeException here.
        /// </summary>
        public TransactionStatus TransactionStatus
        {
            get { return (TransactionStatus)int.Parse(this.Parametry[1], System.Globalization.NumberStyles.HexNumber); }
        }

        /// <summary>
        /// A missing or empty third parameter yields 0 rather than throwing.
        /// </summary>
        public int SequenceNumber { get { return (this.Parametry.Length <= 2 || string.IsNullOrEmpty(this.Parametry[2])) ? 0 : int.Parse(this.Parametry[2]); } }

        public TerminalStatusData TransactionDetails { get; private set; }


        public TerminalStatusResponse(MessageID id, params string[] parametry)
            : base(id, parametry)
        {
            // TransactionDetails stays null unless a fourth parameter exists.
            if (this.Parametry.Length > 3) { this.TransactionDetails = new TerminalStatusData(this.Parametry[3]); }
        }

        public TerminalStatusResponse(FrameBase frame)
            : this(frame.ID, frame.Parametry)
        { }

    }
}
