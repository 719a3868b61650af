/*
 * Decodes a terminal response string into a terminal ID, a message ID and a typed payload. The
 * constructor reads the 8-character TID and takes the character at index 9 as the ID. It passes
 * everything from index 10 on to the matching Parse method and stores that result in Data as
 * object. getErrorDescription turns numeric error codes into English texts and is also called by
 * ISelfTransactionErrorData.Parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace POS.Ingenico
{
    public class ISelfResponse
    {
        /// <summary>
        /// Stays at the enum's default value when the constructor returns early.
        /// </summary>
        public ISelfMessageID ID { get; private set; }
        /// <summary>
        /// Starts as an empty string and stays empty for null or too-short responses.
        /// </summary>
        public string TID { get; private set; } = "";
        /// <summary>
        /// Holds an ISelfServiceOperationData, ISelfTransactionErrorData,
        /// ISelfTransactionCancelData, ISelfTransactionEndData, ISelfStatusData or
        /// ISelfGetAcquirerTotalAmoundsData depending on ID, or null; callers must check ID before
        /// casting.
        /// </summary>
        public object Data { get; private set; }

        /// <summary>
        /// Gives a response with the default ID, an empty TID and null Data.
        /// </summary>
        public ISelfResponse()
        {

        }

        public ISelfResponse(string response)
        {
            // A null string, or one of 8 characters or fewer, gives the same empty result as the
            // parameterless constructor instead of throwing.
            if (response == null) return;
            if (response.Length <= 8) return;


            TID = response.Substring(0, 8);
            // The character is cast to byte, so only its low 8 bits form the ID.
            ID = (ISelfMessageID)(byte)response[9];

            // IDs without a case leave Data null; each parser throws if its payload is shorter
            // than its fixed layout or holds non-digits where a number is expected.
            switch (ID)
            {
                case ISelfMessageID.CloseSession:
                    Data = ISelfServiceOperationData.Parse(response.Substring(10, response.Length - 10)); break;
                case ISelfMessageID.Fail:
                    Data = ISelfTransactionErrorData.Parse(response.Substring(10, response.Length - 10)); break;
                case ISelfMessageID.CancelTransaction:
                    Data = ISelfTransactionCancelData.Parse(response.Substring(10, response.Length - 10)); break;
                case ISelfMessageID.End:
                    Data = ISelfTransactionEndData.Parse(response.Substring(10, response.Length - 10)); break;
                // Activate and Status responses share the three-digit status layout.
                case ISelfMessageID.Activate:
                case ISelfMessageID.Status:
                    Data = ISelfStatusData.Parse(response.Substring(10, response.Length - 10)); break;
                case ISelfMessageID.GetAcquirerTotalAmounts:
                    Data = ISelfGetAcquirerTotalAmoundsData.Parse(response.Substring(10, response.Length - 10)); break;
            }
        }

        /// <summary>
        /// Maps a terminal error code to an English description. Codes without a case, such as 0,
        /// 19, 23–30, 46 or 56–59, return an empty string rather than null.
        /// </summary>
        public static string getErrorDescription(int errorCode)
        {
            switch (errorCode)
            {
                /* EMV APPLICATION COMMAND NEED TO BE REPEATED */
                case 1: return "Transaction canceled by cardholder";
                case 2: return "Internal error (ex.Driver error)";
                case 3: return "Lev 2 Emv error";
                case 4: return "Transaction declined by Gt";
                case 5: return "Operation not allowed";
                case 6: return "Emv application on card not managet by the terminal";
                case 7: return "Future not configured by Gt";
                case 8: return "Driver error during magnetic stripe read";
                case 9: return "Magnetic card not read";
                case 10: return "Wrong Data mapping magnetic card";
                case 11: return "Magnetic card with data on either track number 2 or 3, but bancomat or credit card not enabled by Gt";
                case 12: return "Magnetic card with data on track number 3, but bancomat or credit not enabled by Gt";
                case 13: return "Card expired";
                case 14: return "Application not managed";
                // Codes 15 and 16 return the same text, as do 45 and 65, and 62 and 64.
                case 15: /* riprovare xké potrebbe essere un errore imputabile a lettore o transazione non avvenuta */ return "Chip application locked";
                case 16: /* riprovare xké potrebbe essere un errore imputabile a lettore o transazione non avvenuta */ return "Chip application locked";
                case 17: return "Acquirer data missed or wrong";

                /* OPERATION MUST BE REPEATED */
                case 18: return "Transaction log Preauth full, closing daily session needed";
                case 20: return "Terminal not configured";
                case 21: return "Terminal not enaled by Ecr";
                case 22: return "Tamper";

                /* TRANSACION DECLINED */
                case 31: return "Connection not possible";
                case 32: return "A problem occurs during the data exchange with the Gt";
                case 33: return "Pin attemps exhausted";
                case 34: return "Service operation not performed";
                case 35: return "Amount Revert note equal to transaction amount";
                case 36: return "Transation amount is zero";
                case 37: return "Message AAAA or BBBB recived";
                case 38: return "Transaction declined by card";
                case 39: return "Transaction declined with explicit revert";
                case 40: return "Time out card withdrawal";
                case 41: return "Driver error magnetic card";
                case 42: return "Card read but track 2 and 3 empty";
                case 43: return "Log not found";
                case 44: return "Log not sent";
                case 45: return "Terminal Id wrong";

                case 47: return "Reader not recognized";
                case 48: return "Transaction cancelled due timeout";
                case 49: return "Track 2 recognized, but creadit card not enabled by Gt";
                case 50: return "Track 3 recognized, but pago bancomat not enabled by Gt";
                case 51: return "Track 3 recognized, but not compliant";
                case 52: return "Wrong TAG from host";
                case 53: return "Transaction declined with implicit revert";
                case 54: return "Error NO CARD";
                case 55: return "Error CARD IN";
                case 60: return "Card Error";
                case 61: return "Card Removed";
                case 62: return "Invalid Card";
                case 63: return "Implicit Revert";
                case 64: return "Invalid Card";
                case 65: return "Terminal Id wrong";
                case 66: return "Command Unknown";
                case 67: return "Protocol Error";
                case 70: return "OP - Log Full";
                case 71: return "OP - AntiPassBack";
                case 72: return "OP - Card in Black-List";
                case 73: return "OP - Card Rejected Offline";
                case 74: return "OP - Transaction Id Error";
                case 75: return "OP - Card Expired";
                case 88: return "Preaut log full";
                case 90: return "Device is not active";
                case 91: return "Wrong Operation Type";
                
                // Catch-all text for code 99; a code above 99 cannot come from the two-digit field
                // that ISelfTransactionErrorData parses.
                case 99: return "Generic Error";
            }
            return "";    
        }
    }
}
