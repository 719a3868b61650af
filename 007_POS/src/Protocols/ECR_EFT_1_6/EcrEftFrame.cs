/*
 * Models one ECR-EFT frame as a string array in which field 0 holds a hexadecimal token, field 1 a
 * two-character message ID and later fields the payload, with optional additional attributes sent
 * after them. The static Parse splits received text on FS into a base frame, then the virtual
 * instance Parse switches on the ID and hands the frame to a subclass's static Parse. Static
 * helpers build the cipher used for encrypted frames, and a shared counter supplies tokens that
 * CreateResponse copies into replies so a request and its reply can be matched.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace POS.Protocols.ECR_EFT_1_6
{
    public class EcrEftFrame
    {
        #region constants
        /// <summary>
        /// Sixteen-byte key used by CreateKey for all frame encryption; Pair also sends this same
        /// key to the terminal, encrypted with the terminal's RSA key.
        /// </summary>
        private static readonly byte[] _encryption_key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// FS closes each field of the frame text and US joins additional attributes; US is also
        /// shown as a space in info messages.
        /// </summary>
        public const char FS = (char)0x1C;
        public const char US = (char)0x1F;
        /// <summary>
        /// On the wire a frame is STX, its text, ETX and a checksum byte; ESC placed right after
        /// STX marks the text as Base64 ciphertext.
        /// </summary>
        public const byte STX = (byte)0x02;
        public const byte ETX = (byte)0x03;
        public const byte ESC = (byte)0x1B;

        public const String test_request = "T1";
        public const String test_response = "T2";
        public const String runApplication_request = "A1";
        public const String runApplication_response = "A2";
        public const String doTransaction_request = "S1";
        public const String doTransaction_response = "S2";
        public const String pair_request = "B1";
        public const String pair_response = "B2";
        public const String pair_key_request = "B3";
        public const String pair_key_response = "B4";
        public const string param_request = "D4";
        public const string param_response = "D5";
        public const String interact_result = "K0";
        public const String interact_start = "K1";
        public const String interact_cancel = "K2";
        public const String interact_message = "K3";
        public const string info_response = "I1";
        public const string event_request = "M1";
        
        #endregion
        #region static
        public static EcrEftFrame ACK { get; } = new EcrEftFrame(0);
        public static EcrEftFrame NAK { get; } = new EcrEftFrame(0);
        #endregion
        #region properties

        /// <summary>
        /// Shared by every frame type; generateToken increments it before returning, so the first
        /// token issued is 2.
        /// </summary>
        private static Int32 _lastToken = 1;


        /// <summary>
        /// Getter reads Fields[0] as hexadecimal. Setter writes uppercase hex with at least four
        /// digits, six above 65535, and prepends a 0 when the length is odd so the field holds
        /// whole bytes: 42 gives "002A", 70000 gives "011170", 0x1234567 gives "01234567".
        /// </summary>
        public int Token
        {
            get
            {
                return Int32.Parse(Fields[0], System.Globalization.NumberStyles.HexNumber);
            }
            protected set
            {
                Fields[0] = value.ToString("X"+(value>UInt16.MaxValue?"6":"4"));
                if (Fields[0].Length % 2 == 1)
                {
                    Fields[0] = "0" + Fields[0];
                }
            }
        }

        public String ID
        {
            get
            {
                return Fields[1];
            }
            protected set
            {
                Fields[1] = value;
            }
        }

        /// <summary>
        /// PortRead sets this on frames that arrived with the ESC marker, CreateResponse copies it
        /// to replies, and PortWrite encrypts the frame text when it is true.
        /// </summary>
        public virtual Boolean Encrypted { get; set; }

        /// <summary>
        /// Token (0) + ID (1) + Fields
        /// </summary>
        public String[] Fields { get; set; } = new string[2];
        
        /// <summary>
        /// When non-empty, PortWrite joins these with US after the fields and closes them with one
        /// FS; the base Parse never fills them.
        /// </summary>
        public String[] AdditionalAtributes { get; set; } = new string[0];



        #endregion

        #region Constructors
        /// <summary>
        /// Subclasses pass a count covering token, ID and their own fields; the Token and ID
        /// setters need at least two.
        /// </summary>
        protected EcrEftFrame(int fieldsCount = 2)
        {
            this.Fields = new String[fieldsCount];
        }

        public EcrEftFrame(int token, String id, int fieldsCount = 2):this(fieldsCount)
        {
            this.Token = token;
            this.ID = id;
        }

        /// <summary>
        /// The token text is read as hex and reformatted by the setter, so "2A" is stored as
        /// "002A"; non-hex text throws FormatException.
        /// </summary>
        public EcrEftFrame(string token, string id, int fieldsCount = 2) : this(fieldsCount)
        {
            this.Token = Int32.Parse(token, System.Globalization.NumberStyles.HexNumber);
            this.ID = id;
        }
        #endregion

        #region Frame methods
        /// <summary>
        /// Returns null for null input, input under two characters, or text without FS. Otherwise
        /// Fields is replaced by the whole split so indexes follow wire order, with Fields[0]
        /// keeping the token text as received, and the instance Parse returns the typed frame. Text
        /// ending in FS yields a trailing empty element.
        /// </summary>
        public static EcrEftFrame Parse(string response)
        {
            if (response == null || response.Length < 2)
            {
                return null;
            }
            EcrEftFrame result = null;
            var temp = response.Split(EcrEftFrame.FS);
            if (temp.Length > 1)
            {
                result = new EcrEftFrame(temp[0],temp[1],2);
                result.Fields = temp;
                result = result.Parse(result);
            }
            return result;
        }

        /// <summary>
        /// Each case passes the base frame to a subclass's static Parse; IDs without a case, such
        /// as A1, S1, B1, B3, K2, K3 and M1, give null.
        /// </summary>
        public virtual EcrEftFrame Parse(EcrEftFrame response)
        {
            if (response == null)
            {
                return null;
            }
            EcrEftFrame result = null;
            switch (response.ID)
            {
                case EcrEftFrame.test_request:
                    result = EcrEftRequestTestCom.Parse(response);
                    break;
                case EcrEftFrame.test_response:
                    result = EcrEftResponseTestCom.Parse(response);
                    break;
                case EcrEftFrame.pair_response:
                    result = EcrEftResponsePair.Parse(response);
                    break;
                case EcrEftFrame.pair_key_response:
                    result = EcrEftResponsePairKey.Parse(response);
                    break;
                case info_response:
                    result = EcrEftResponseInfo.Parse(response);
                    break;
                case interact_start:
                    result = EcrEftRequestInteractStart.Parse(response);
                    break;
                case interact_result:
                    result = EcrEftResponseInteractResult.Parse(response);
                    break;
                case runApplication_response:
                    result = EcrEftResponseRunApp.Parse(response);
                    break;
                case param_request:
                    result = EcrEftRequestParam.Parse(response);
                    break;
                case param_response:
                    result = EcrEftResponseParam.Parse(response);
                    break;
                case EcrEftFrame.doTransaction_response:
                    result = EcrEftResponseEnd.Parse(response);
                    break;
            }
            return result;
        }

        #endregion

        #region Utility methods
        /// <summary>
        /// Reads two hex digits per byte, so "0A1F" gives {0x0A, 0x1F}; an odd final digit is
        /// dropped ("ABC" gives {0xAB}) and non-hex text throws FormatException.
        /// </summary>
        protected byte[] ConvertToByte(string data)
        {
            byte[] key = new byte[data.Length / 2];
            for (int i = 0; i < key.Length; i++)
            {
                key[i] = Byte.Parse(data.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            return key;
        }

        protected String ConvertToString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                sb.AppendFormat("{0:X2}", data[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each call returns a new Rijndael instance in CBC mode with a fixed 16-byte IV and zero
        /// padding; the zero padding is why PortRead trims trailing NUL characters after
        /// decrypting.
        /// </summary>
        public static SymmetricAlgorithm CreateKey()
        {
            return new RijndaelManaged()
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.Zeros,
                IV = new byte[16],
                Key = EcrEftFrame._encryption_key
            };
        }

        /// <summary>
        /// A single TransformFinalBlock pads with zeros to a multiple of 16 bytes: 20 bytes in give
        /// 32 out, while 32 bytes in give 32 with no extra block.
        /// </summary>
        public static byte[] EncryptFrame(byte[] frame, int offset, int count)
        {
            using (var encryptor = EcrEftFrame.CreateKey().CreateEncryptor())
            {
                return encryptor.TransformFinalBlock(frame, offset, count);
            }
        }
        /// <summary>
        /// Input length must be a multiple of 16; padding zeros stay in the output for the caller
        /// to strip.
        /// </summary>
        public static byte[] DecryptFrame(byte[] frame, int offset, int count)
        {
            using (var encryptor = EcrEftFrame.CreateKey().CreateDecryptor())
            {
                return encryptor.TransformFinalBlock(frame, offset, count);
            }
        }
        #endregion

        #region abstrack
        /// <summary>
        /// Wraps to 1 after 0xFFFFFF so a token never needs more than six hex digits: the call
        /// after one returning 0xFFFFFF gives 1.
        /// </summary>
        protected static int generateToken()
        {
            _lastToken++;
            if (_lastToken > 0xFFFFFF)
            {
                _lastToken = 1;
            }
            return _lastToken;
        }

        /// <summary>
        /// The reply takes the request's token, which doSendRead matches on, and its encryption
        /// flag; a token drawn by T's own constructor, as EcrEftRequestPairKey's draws one, is
        /// overwritten.
        /// </summary>
        public T CreateResponse<T>() where T : EcrEftFrame,new()
        {
            T frame = new T();
            frame.Token = this.Token;
            frame.Encrypted = this.Encrypted;
            return frame;
        }

        
        

        /// <summary>
        /// Maps error codes to fixed message texts; any code without a case, such as 0, 4 or 996,
        /// gives an empty string.
        /// </summary>
        public static string getErrorDescription( Int32 errorCode)
        {
            switch (errorCode)
            {
                case 1: return "Wydruk jest już otwarty";
                case 2: return "Wydruk nie został otwarty";
                case 3: return "Błąd danych wydruku";
                case 5: return "Grafika o podanym indeksie jest już zaprogramowana";
                case 6: return "Nieprawidłowy indeks grafiki";
                case 7: return "Nie można usunąć grafiki";
                case 8: return "Konsola jest już otwarta";
                case 9: return "Konsola nie została otwarta";
                case 10: return "Wystąpił timeout";
                case 11: return "Operacja została anulowana";
                case 12: return "Nie można wyemitować dźwięku";
                case 13: return "Bufor wydruku jest pełny";
                case 14: return "Grafika jest zbyt duża";
                case 15: return "Nieobsługiwany format grafiki";
                case 16: return "Nieznany format grafiki";
                case 17: return "Nieprawidłowy parametr";
                case 18: return "Nieprawidłowa kolejność pakietów";
                case 19: return "Błąd podczas drukowania";
                case 993: return "Nieprawidłowy stan EFT";
                case 994: return "Nieprawidłowy stan ECR";
                case 995: return "Błąd podczas weryfikacji klucza roboczego";
                case 997: return "Nieznany błąd";
                case 998: return "Zbyt mało pamięci";
                case 999: return "Funkcja nie obsługiwana";
                default: return "";
            }
        }
        #endregion
        #region to string

        /// <summary>
        /// Shows only the ID, e.g. "{S2}", not the token or payload.
        /// </summary>
        public override string ToString()
        {
            return "{" + this.ID + "}";
        }

        #endregion
    }
    
}
