/*
 * Defines the concrete ECR-EFT messages as views over the indexed string Fields of an EcrEftFrame.
 * Each type passes a message code and a field count to the base constructor, and its properties
 * read and write fixed Fields slots. Amounts are kept as whole minor units and shown as decimals
 * divided by 100. The static Parse methods pass field 1 of a received generic frame on as the id
 * and copy the known slots. Most of them first check a minimum field count, and they split an
 * optional trailing field on 0x1F into AdditionalAtributes.
 */
using System;
using System.Xml.Serialization;
namespace POS.Protocols.ECR_EFT_1_6
{
    /// <summary>
    /// Pairing request with code B1 and six slots. Slots 2 to 5 can only be set through the
    /// constructor.
    /// </summary>
    public class EcrEftRequestPair : EcrEftFrame
    {
        #region Atributy
        public string ProtocolVersion
        {
            get { return this.Fields[2]; }
            private set { Fields[2] = value; }
        }
        public string Producent
        {
            get { return this.Fields[3]; }
            private set { Fields[3] = value; }
        }
        public string Typ
        {
            get { return this.Fields[4]; }
            private set { Fields[4] = value; }
        }
        public string IdentyfikatorUrzadzenia
        {
            get { return this.Fields[5]; }
            private set { this.Fields[5] = value; }
        }
        #endregion
        public EcrEftRequestPair()
            : base(EcrEftFrame.generateToken(), "B1", 6)
        { }
        /// <summary>
        /// Chains to the parameterless constructor first, so the six-slot base frame is set up
        /// before the setters write slots 2 to 5.
        /// </summary>
        public EcrEftRequestPair(String producent, String typ, String protocolVersion, String identyfikatorUrzadzenia)
            : this()
        {
            this.Producent = producent;
            this.Typ = typ;
            this.ProtocolVersion = protocolVersion;
            this.IdentyfikatorUrzadzenia = identyfikatorUrzadzenia;
        }
    }
    public class EcrEftRequestTestCom : EcrEftFrame
    {
        public EcrEftRequestTestCom()
            : base(EcrEftFrame.generateToken(), "T1", 2)
        { }
        public EcrEftRequestTestCom(String token, String id)
            : base(token, id, 2)
        { }
        /// <summary>
        /// Uses field 0 as the token and field 1 as the id. A non-empty third field is split on
        /// 0x1F, so "a\x1Fb" becomes "a" and "b".
        /// </summary>
        public static EcrEftRequestTestCom Parse(EcrEftFrame data)
        {
            EcrEftRequestTestCom ret = new EcrEftRequestTestCom(data.Fields[0], data.Fields[1]);
            if (data.Fields.Length > 2 && !String.IsNullOrEmpty(data.Fields[2]))
                ret.AdditionalAtributes = data.Fields[2].Split((char)0x1F);
            return ret;
        }
    }
    public class EcrEftRequestStart : EcrEftFrame
    {
        #region Atributy
        /// <summary>
        /// The getter returns the first character of slot 2, and the setter stores one character as
        /// a string.
        /// </summary>
        public char OperationType
        {
            get { return this.Fields[2][0]; }
            set { this.Fields[2] = value + ""; }
        }
        public String ECRIdentifier
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }
        public String DokSprIdentifier
        {
            get { return this.Fields[4]; }
            set { this.Fields[4] = value; }
        }
        /// <summary>
        /// Setting 12.34 writes "1234", and reading "1234" returns 12.34. WartoscNetto, WartoscVAT
        /// and the cashback fields follow the same rule.
        /// </summary>
        public Decimal KwotaBrutto
        {
            get { return Convert.ToDecimal(this.Fields[5]) / 100; }
            set { this.Fields[5] = (value * 100).ToString("F0"); }
        }
        public Decimal WartoscNetto
        {
            get { return Convert.ToDecimal(this.Fields[6]) / 100; }
            set { this.Fields[6] = (value * 100).ToString("F0"); }
        }
        public Decimal WartoscVAT
        {
            get { return Convert.ToDecimal(this.Fields[7]) / 100; }
            set { this.Fields[7] = (value * 100).ToString("F0"); }
        }
        public string Waluta
        {
            get { return this.Fields[8]; }
            set { this.Fields[8] = value; }
        }
        public decimal? Cashback
        {
            // A null value is stored as a null field. The getter then returns 0, not null, because
            // Convert.ToDecimal turns a null string into 0. MaximumCashback behaves the same way.
            get { return Convert.ToDecimal(this.Fields[9]) / 100; }
            set { this.Fields[9] = value != null ? (value * 100).Value.ToString("F0") : null; }
        }
        public Decimal? MaximumCashback
        {
            get { return Convert.ToDecimal(this.Fields[10]) / 100; }
            set { this.Fields[10] = value != null ? (value * 100).Value.ToString("F0") : null; }
        }
        #endregion
        /// <summary>
        /// Code S1 with eleven slots, 0 to 10, the highest index the properties use.
        /// </summary>
        public EcrEftRequestStart()
            :
            base(EcrEftFrame.generateToken(), "S1", 11)
        { }
    }
    public class EcrEftResponseInfo : EcrEftFrame
    {
        #region Atributy
        public Int32 Stan
        {
            get { return Convert.ToInt32(this.Fields[2]); }
            private set { this.Fields[2] = value.ToString(); }
        }
        public String Komunikat
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }
        #endregion
        public EcrEftResponseInfo()
            : this(EcrEftFrame.generateToken(), "B2")
        { }
        protected EcrEftResponseInfo(int token, String id)
            : base(token, id, 4)
        { }
        /// <summary>
        /// Returns null when there are fewer than four fields. Stan goes through Int32.Parse, so a
        /// state that is not a number throws FormatException.
        /// </summary>
        public static EcrEftResponseInfo Parse(EcrEftFrame data)
        {
            EcrEftResponseInfo ret = null;
            if (data.Fields.Length > 3)
            {
                ret = new EcrEftResponseInfo(data.Token, data.Fields[1]);
                ret.Stan = Int32.Parse(data.Fields[2]);
                ret.Komunikat = data.Fields[3];
                if (data.Fields.Length > 4 && !String.IsNullOrEmpty(data.Fields[4]))
                    ret.AdditionalAtributes = data.Fields[4].Split((char)0x1F);
            }
            return ret;
        }
    }
    public class EcrEftResponsePairKey : EcrEftFrame
    {
        #region Atributy
        public Int32 Result
        {
            get { return Convert.ToInt32(this.Fields[2]); }
            private set { this.Fields[2] = value.ToString(); }
        }
        #endregion
        public EcrEftResponsePairKey()
            : this(EcrEftFrame.generateToken(), "B2")
        { }
        protected EcrEftResponsePairKey(int token, String id)
            : base(token, id, 3)
        { }
        /// <summary>
        /// Returns null when there are fewer than three fields. The declared return type is
        /// EcrEftFrame, so a caller must cast the result to read Result.
        /// </summary>
        public static EcrEftFrame Parse(EcrEftFrame data)
        {
            EcrEftResponsePairKey ret = null;
            if (data.Fields.Length > 2)
            {
                ret = new EcrEftResponsePairKey(data.Token, data.Fields[1]);
                ret.Result = Int32.Parse(data.Fields[2]);
                if (data.Fields.Length > 3 && !String.IsNullOrEmpty(data.Fields[3]))
                    ret.AdditionalAtributes = data.Fields[3].Split((char)0x1F);
            }
            return ret;
        }
    }
    /// <summary>
    /// Nine slots. Modul and Wykladnik are kept as strings and turned into byte arrays by
    /// ConvertToByte on every read.
    /// </summary>
    public class EcrEftResponsePair : EcrEftFrame
    {
        #region Atributy
        public string ProtocolVersion
        {
            get { return this.Fields[2]; }
            private set { Fields[2] = value; }
        }
        public string Producent
        {
            get { return this.Fields[3]; }
            private set { Fields[3] = value; }
        }
        public string Typ
        {
            get { return this.Fields[4]; }
            private set { Fields[4] = value; }
        }
        public string IdentyfikatorUrzadzenia
        {
            get { return this.Fields[5]; }
            private set { this.Fields[5] = value; }
        }
        public int Result
        {
            get { return int.Parse(Fields[6]); }
            private set { Fields[6] = value.ToString(); }
        }
        public byte[] Modul
        {
            get { return this.ConvertToByte(Fields[7]); }
            private set { Fields[7] = this.ConvertToString(value); }
        }
        public byte[] Wykladnik
        {
            get { return this.ConvertToByte(Fields[8]); }
            private set { Fields[8] = this.ConvertToString(value); }
        }
        #endregion
        public EcrEftResponsePair()
            : this(EcrEftFrame.generateToken(), "B2")
        { }
        protected EcrEftResponsePair(int token, String id)
            : base(token, id, 9)
        { }
        /// <summary>
        /// Needs at least nine fields, otherwise it returns null. Fields 7 and 8 pass through
        /// ConvertToByte and then, through the setters, ConvertToString before they are stored.
        /// </summary>
        public static EcrEftResponsePair Parse(EcrEftFrame data)
        {
            EcrEftResponsePair ret = null;
            if (data.Fields.Length > 8)
            {
                ret = new EcrEftResponsePair(data.Token, data.Fields[1]);
                ret.ProtocolVersion = data.Fields[2];
                ret.Producent = data.Fields[3];
                ret.Typ = data.Fields[4];
                ret.IdentyfikatorUrzadzenia = data.Fields[5];
                ret.Result = Int32.Parse(data.Fields[6]);
                ret.Modul = ret.ConvertToByte(data.Fields[7]);
                ret.Wykladnik = ret.ConvertToByte(data.Fields[8]);
                if (data.Fields.Length > 9 && !String.IsNullOrEmpty(data.Fields[9]))
                    ret.AdditionalAtributes = data.Fields[9].Split((char)0x1F);
            }
            return ret;
        }
    }
    public class EcrEftResponseTestCom : EcrEftFrame
    {
        public string ProtocolVersion
        {
            get { return this.Fields[2]; }
            set { Fields[2] = value; }
        }
        public string Producent
        {
            get { return this.Fields[3]; }
            set { Fields[3] = value; }
        }
        public string Typ
        {
            get { return this.Fields[4]; }
            set { Fields[4] = value; }
        }
        public string IdentyfikatorUrzadzenia
        {
            get { return this.Fields[5]; }
            set { this.Fields[5] = value; }
        }
        public EcrEftResponseTestCom()
            : this(EcrEftFrame.generateToken(), "T2")
        { }
        public EcrEftResponseTestCom(int token, String id)
            : base(token, id, 6)
        { }
        /// <summary>
        /// Always builds a new frame through the parameterless constructor. It takes data's field
        /// array only when its own field count is six; otherwise data is not used.
        /// </summary>
        public static EcrEftResponseTestCom Parse(EcrEftFrame data)
        {
            EcrEftResponseTestCom ret = new EcrEftResponseTestCom();
            if (ret.Fields.Length == 6)
                ret.Fields = data.Fields;
            return ret;
        }
    }
    /// <summary>
    /// Result frame with eleven slots. Kwota and KwotaCashback are stored as minor units.
    /// </summary>
    public class EcrEftResponseEnd : EcrEftFrame
    {
        #region Atributy
        public Int32 TransactionResult
        {
            get { return Convert.ToInt32(this.Fields[2]); }
            set { this.Fields[2] = value.ToString(); }
        }
        public string TokenKarty
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }
        public string Agent
        {
            get { return this.Fields[4]; }
            set { this.Fields[4] = value; }
        }
        public string IdentyfikatorEFT
        {
            get { return this.Fields[5]; }
            set { this.Fields[5] = value; }
        }
        public string IdentyfikatorTransakcji
        {
            get { return this.Fields[6]; }
            set { this.Fields[6] = value; }
        }
        public Decimal Kwota
        {
            get { return Convert.ToDecimal(this.Fields[7]) / 100; }
            set { this.Fields[7] = (value * 100).ToString("F0"); }
        }
        public Decimal KwotaCashback
        {
            get { return Convert.ToDecimal(this.Fields[8]) / 100; }
            set { this.Fields[8] = (value * 100).ToString("F0"); }
        }
        public string FormaPlatnosci
        {
            get { return this.Fields[9]; }
            set { this.Fields[9] = value; }
        }
        public String Komunikat
        {
            get { return this.Fields[10]; }
            set { this.Fields[10] = value; }
        }
        #endregion
        public EcrEftResponseEnd()
            : this(EcrEftFrame.generateToken(), "S1")
        { }
        protected EcrEftResponseEnd(int token, String id)
            : base(token, id, 11)
        { }
        /// <summary>
        /// Never returns null, but it needs at least two fields because field 1 is read first. With
        /// seven or more fields, slots 2 to 6 are filled, and each later slot is filled only if
        /// present. For example, eight fields set Kwota but leave KwotaCashback, FormaPlatnosci and
        /// Komunikat unset.
        /// </summary>
        public static EcrEftResponseEnd Parse(EcrEftFrame data)
        {
            EcrEftResponseEnd ret = new EcrEftResponseEnd(data.Token, data.Fields[1]);
            if (data.Fields.Length > 6)
            {
                ret.TransactionResult = Int32.Parse(data.Fields[2]);
                ret.TokenKarty = data.Fields[3];
                ret.Agent = data.Fields[4];
                ret.IdentyfikatorEFT = data.Fields[5];
                ret.IdentyfikatorTransakcji = data.Fields[6];
                if (data.Fields.Length > 7)
                    ret.Kwota = (decimal)Int32.Parse(data.Fields[7]) / (decimal)100.0;
                if (data.Fields.Length > 8)
                    ret.KwotaCashback = (decimal)Int32.Parse(data.Fields[8]) / (decimal)100.0;
                if (data.Fields.Length > 9)
                    ret.FormaPlatnosci = data.Fields[9];
                if (data.Fields.Length > 10)
                    ret.Komunikat = data.Fields[10];
                if (data.Fields.Length > 11 && !String.IsNullOrEmpty(data.Fields[11]))
                    ret.AdditionalAtributes = data.Fields[11].Split((char)0x1F);
            }
            return ret;
        }
    }
}
