using System;
using System.Linq;

namespace POS.FirstData.ECR_POS_4_33
{
    /// <summary>
    /// Klasa reprezentuje Ramkę protokołu VerriFone ECR/POS v4.33
    /// </summary>
    public class VerifoneFrame
    {
        private const char SEPARATOR = '|';



        private MessageID _iD;

        /// <summary>
        /// Pole : cID
        /// Typ: 2N
        /// </summary>
        public MessageID ID { get { return _iD; } }

        private string[] _parametry;

        /// <summary>
        /// Pole : Parametry
        /// </summary>
        public string[] Parametry { get { return _parametry; } }

        private VerifoneFrame ()
        {
            _iD = MessageID.NONE;
            _parametry = new string[0];
        }

        /// <summary>
        /// Konstruktor dla wychodzących ramek
        /// </summary>
        public VerifoneFrame(MessageID id, params string[] parametry)
        {            
            // The array is stored as given, so later changes by the caller show up in the frame.
            _iD = id;
            _parametry = parametry;
        }

        /// <summary>
        /// Konwertuje do Stringa widź (USC/MSR) protokół VerriFone
        /// </summary>
        public override string ToString()
        {
            return SEPARATOR + Enum.Format(typeof(MessageID), _iD, "D") + SEPARATOR + String.Join(SEPARATOR.ToString(), _parametry) + SEPARATOR;
        }

        /// <summary>
        /// Tworzy obiekt do ramki z przeniesionego stringa
        /// </summary>
        public static VerifoneFrame Parse(string ramka)
        {
            VerifoneFrame ret = new VerifoneFrame();
            // At most one separator is cut from each end, so empty parameters inside the frame are
            // kept as empty strings.
            if(ramka.StartsWith(SEPARATOR.ToString()))
            {
                ramka = ramka.Substring(1);
            }
            if (ramka.EndsWith(SEPARATOR.ToString()))
            {
                ramka = ramka.Substring(0, ramka.Length-1);
            }
            // Split always gives at least one element, so this check is always true. A non-numeric
            // or empty id throws FormatException.
            String[] spl = ramka.Split(SEPARATOR);
            if (spl.Length > 0)
            {
                ret._iD = (MessageID)Int32.Parse(spl[0]);
                ret._parametry = new String[spl.Length - 1];
                // The id is element 0, so parameter i comes from element i+1.
                for (int i = 0; i < ret._parametry.Length; ) ret._parametry[i] = spl[++i];
            }

            return ret;
        }
    }//endClass VerifoneFrame




}
