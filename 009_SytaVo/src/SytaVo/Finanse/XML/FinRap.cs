/*
 * Holds a FinRap report definition made of fourteen scalar settings, a list of Pozycja items and a
 * list of Definicja items, and reads or writes it as one XML file through XmlSerializer. Every
 * top-level member has an Order, which fixes the element sequence on write and on read. The two
 * lists come last, each item as a repeated Pozycja or Definicja element with no wrapper. The
 * nested classes are plain property holders whose elements are named after their properties,
 * except that Zaokr carries its own mapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace SytaVo.Finanse.XML
{
    public class FinRap
    {
        /// <summary>
        /// Backing fields for the serialized properties. When an element is missing from the file,
        /// a string stays null, a bool false and a DateTime at DateTime.MinValue.
        /// </summary>
        private string _nazwa;
        private string _opis;
        private bool _czy_grupa;
        private bool _czy_robocze;
        private bool _czy_okres_wdr;
        private DateTime _data_od;
        private DateTime _data;
        private string _naglowek;
        private string _etykieta0;
        private string _etykieta1;
        private string _etykieta2;
        private string _stopka;
        private DateTime _data_rap;
        private string _info;

        /// <summary>
        /// Order is given on all sixteen top-level members. XmlSerializer rejects a type where only
        /// some members specify an Order, so any new member needs one too.
        /// </summary>
        [XmlElement("Nazwa", Order = 1)]
        public string Nazwa
        {
            get { return this._nazwa; }
            set { this._nazwa = value; }
        }

        [XmlElement("Opis", Order = 2)]
        public string Opis
        {
            get { return this._opis; }
            set { this._opis = value; }
        }

        [XmlElement("Czy_grupa", Order = 3)]
        public bool Czy_grupa
        {
            get { return this._czy_grupa; }
            set { this._czy_grupa = value; }
        }

        [XmlElement("Czy_robocze", Order = 4)]
        public bool Czy_robocze
        {
            get { return this._czy_robocze; }
            set { this._czy_robocze = value; }
        }

        [XmlElement("Czy_okres_wdr", Order = 5)]
        public bool Czy_okres_wdr
        {
            get { return this._czy_okres_wdr; }
            set { this._czy_okres_wdr = value; }
        }

        /// <summary>
        /// The XML element is named DataOd, not Data_od, so files must use that spelling.
        /// </summary>
        [XmlElement("DataOd", Order = 6)]
        public DateTime Data_od
        {
            get { return this._data_od; }
            set { this._data_od = value; }
        }

        [XmlElement("Data", Order = 7)]
        public DateTime Data
        {
            get { return this._data; }
            set { this._data = value; }
        }

        [XmlElement("Naglowek", Order = 8)]
        public string Naglowek
        {
            get { return this._naglowek; }
            set { this._naglowek = value; }
        }

        [XmlElement("Etykieta0", Order = 9)]
        public string Etykieta0
        {
            get { return this._etykieta0; }
            set { this._etykieta0 = value; }
        }

        [XmlElement("Etykieta1", Order = 10)]
        public string Etykieta1
        {
            get { return this._etykieta1; }
            set { this._etykieta1 = value; }
        }

        [XmlElement("Etykieta2", Order = 11)]
        public string Etykieta2
        {
            get { return this._etykieta2; }
            set { this._etykieta2 = value; }
        }

        [XmlElement("Stopka", Order = 12)]
        public string Stopka
        {
            get { return this._stopka; }
            set { this._stopka = value; }
        }

        [XmlElement("Data_rap", Order = 13)]
        public DateTime Data_rap
        {
            get { return this._data_rap; }
            set { this._data_rap = value; }
        }

        [XmlElement("Info", Order = 14)]
        public string Info
        {
            get { return this._info; }
            set { this._info = value; }
        }

        /// <summary>
        /// Each item is written as a Pozycja element directly under the root, after Info, and
        /// reading collects all of them in document order.
        /// </summary>
        [XmlElement("Pozycja", Order = 15)]
        public List<FinRap.Pozycja> Poz;

        [XmlElement("Definicja", Order = 16)]
        public List<FinRap.Definicja> Def;

        /// <summary>
        /// Because the lists start empty, a report read from XML without Pozycja or Definicja
        /// elements has empty lists rather than null.
        /// </summary>
        public FinRap()
        {
            this.Poz = new List<FinRap.Pozycja>();
            this.Def = new List<FinRap.Definicja>();
        }

        public static FinRap ReadXML(string filename)
        {
            using (XmlTextReader xmlTextReader = new XmlTextReader(filename))
            {
                // No resolver is set, so external DTDs and entities named in the file are not
                // loaded.
                xmlTextReader.XmlResolver = null;
                // Deserialize throws InvalidOperationException when the root element or the
                // content does not match FinRap, before the cast is reached.
                return (FinRap)new XmlSerializer(typeof(FinRap)).Deserialize(xmlTextReader);
            }
        }

        public void WriteXML(string filename)
        {
            // File.Open with FileMode.CreateNew throws IOException on an existing file, so any old
            // file is deleted first and silently replaced.
            if (File.Exists(filename))
                File.Delete(filename);
            // Disposing the stream at the end of the using block flushes the written XML to the
            // file.
            using (Stream stream = File.Open(filename, FileMode.CreateNew))
                new XmlSerializer(typeof(FinRap)).Serialize(stream, this);
        }

        /// <summary>
        /// One report position. With no XML attributes, its nine properties map to elements named
        /// after them, and XmlSerializer relies on its implicit public parameterless constructor.
        /// </summary>
        public class Pozycja
        {
            private long _finrap_poz_id;
            private long _finrap_poz_id_nad;
            /// <summary>
            /// Starts empty, so a position created in code, or read without a Nazwa element, has an
            /// empty name rather than null.
            /// </summary>
            private string _nazwa = "";
            private short _czy_znak;
            private decimal _wartosc_bo;
            private decimal _wartosc;
            private short _grupa_id;
            private short _poziom;
            private short _sort;

            public long Finrap_poz_id
            {
                get
                {
                    return this._finrap_poz_id;
                }
                set
                {
                    this._finrap_poz_id = value;
                }
            }

            public long Finrap_poz_id_nad
            {
                get
                {
                    return this._finrap_poz_id_nad;
                }
                set
                {
                    this._finrap_poz_id_nad = value;
                }
            }

            public string Nazwa
            {
                get
                {
                    return this._nazwa;
                }
                set
                {
                    this._nazwa = value;
                }
            }

            /// <summary>
            /// Despite its Czy prefix this is a short, not a bool, so the XML must hold a number
            /// here.
            /// </summary>
            public short Czy_znak
            {
                get
                {
                    return this._czy_znak;
                }
                set
                {
                    this._czy_znak = value;
                }
            }

            /// <summary>
            /// Wartosc_bo and Wartosc are decimals written in invariant format, so a value looks
            /// like 1234.50 in the file whatever the system culture.
            /// </summary>
            public decimal Wartosc_bo
            {
                get
                {
                    return this._wartosc_bo;
                }
                set
                {
                    this._wartosc_bo = value;
                }
            }

            public decimal Wartosc
            {
                get
                {
                    return this._wartosc;
                }
                set
                {
                    this._wartosc = value;
                }
            }

            public short Grupa_id
            {
                get
                {
                    return this._grupa_id;
                }
                set
                {
                    this._grupa_id = value;
                }
            }

            public short Poziom
            {
                get
                {
                    return this._poziom;
                }
                set
                {
                    this._poziom = value;
                }
            }

            public short Sort
            {
                get
                {
                    return this._sort;
                }
                set
                {
                    this._sort = value;
                }
            }
        }

        /// <summary>
        /// One definition entry. Its properties map to elements of the same names, and Zaokr is the
        /// only one with its own element settings.
        /// </summary>
        public class Definicja
        {
            private long _finrap_def_id;
            private long _finrap_poz_id;
            private bool _czy_minus;
            /// <summary>
            /// Empty rather than null when the entry is created in code or Konto is missing from
            /// the XML.
            /// </summary>
            private string _konto = "";
            private long _finrap_poz_id_get;
            private long _funkcja_id;
            private bool _strona;
            private decimal _wartosc;
            private short _operator;
            private decimal _stala;
            /// <summary>
            /// Unlike _konto it has no initialiser, so it is null until set or read.
            /// </summary>
            private string _zaokr;

            public long Finrap_def_id
            {
                get
                {
                    return this._finrap_def_id;
                }
                set
                {
                    this._finrap_def_id = value;
                }
            }

            public long Finrap_poz_id
            {
                get
                {
                    return this._finrap_poz_id;
                }
                set
                {
                    this._finrap_poz_id = value;
                }
            }

            public bool Czy_minus
            {
                get
                {
                    return this._czy_minus;
                }
                set
                {
                    this._czy_minus = value;
                }
            }

            public long Finrap_poz_id_get
            {
                get
                {
                    return this._finrap_poz_id_get;
                }
                set
                {
                    this._finrap_poz_id_get = value;
                }
            }

            public long Funkcja_id
            {
                get
                {
                    return this._funkcja_id;
                }
                set
                {
                    this._funkcja_id = value;
                }
            }

            public bool Strona
            {
                get
                {
                    return this._strona;
                }
                set
                {
                    this._strona = value;
                }
            }

            public string Konto
            {
                get
                {
                    return this._konto;
                }
                set
                {
                    this._konto = value;
                }
            }

            public decimal Wartosc
            {
                get
                {
                    return this._wartosc;
                }
                set
                {
                    this._wartosc = value;
                }
            }

            public short Operator
            {
                get
                {
                    return this._operator;
                }
                set
                {
                    this._operator = value;
                }
            }

            public decimal Stala
            {
                get
                {
                    return this._stala;
                }
                set
                {
                    this._stala = value;
                }
            }

            /// <summary>
            /// DataType integer marks the element as an XML Schema integer, while the .NET value is
            /// still held as a string.
            /// </summary>
            [XmlElement("Zaokr", DataType = "integer")]
            public string Zaokr
            {
                get
                {
                    return this._zaokr;
                }
                set
                {
                    this._zaokr = value;
                }
            }
        }
    }
}
