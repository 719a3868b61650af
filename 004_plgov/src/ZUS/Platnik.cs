/*
 * Builds the empty root object of a KEDU document for one of six schema versions and keeps it on
 * the instance. It also copies payer data from a DataTable into a v4 DIPL block. The constructor
 * uses the Wersja value to pick one static generator per version. Each generator creates a header
 * with the current local time, a fixed producer name and the caller's program symbol and version,
 * plus an empty Items array. The generators are public and static, so callers can also build a
 * root without an instance.
 */
using System;

namespace pl.gov.ZUS
{
    public partial class Platnik
    {
        /// <summary>
        /// Holds the root for whichever version was chosen. It is typed as Object because each
        /// version's t_KEDU is a separate type, so readers must cast to the matching version's
        /// type.
        /// </summary>
        private Object _kedu;
        private int id_bloku = 1;

        /// <summary>
        /// Only picks the generator. programSymbol and programWersja are passed through unchecked,
        /// so a null ends up as a null in the header.
        /// </summary>
        public Platnik(Wersja wersja, string programSymbol, string programWersja)
        {
            switch (wersja)
            {
                case Wersja.v4: _kedu = generateKEDUv4(programSymbol, programWersja); break;
                case Wersja.v5: _kedu = generateKEDUv5(programSymbol, programWersja); break;
                case Wersja.v5_2: _kedu = generateKEDUv5_2(programSymbol, programWersja); break;
                case Wersja.v5_3: _kedu = generateKEDUv5_3(programSymbol, programWersja); break;
                case Wersja.v5_4: _kedu = generateKEDUv5_4(programSymbol, programWersja); break;
                case Wersja.v5_5: _kedu = generateKEDUv5_5(programSymbol, programWersja); break;
                // A Wersja value with no case here fails at construction instead of leaving _kedu
                // null.
                default: throw new NotSupportedException("Nieobsługiwana wersja KEDU - " + wersja);
            }
        }

        /// <summary>
        /// Without an explicit version, the root is built for v5_5.
        /// </summary>
        public Platnik(string programSymbol, string programWersja) : this(Wersja.v5_5, programSymbol, programWersja) { }

        #region fill KEDUvX

        public static KEDUv4.t_KEDU generateKEDUv4(string programSymbol, string programWersja)
        {
            KEDUv4.t_KEDU _kedu = new KEDUv4.t_KEDU();
            _kedu.naglowekKEDU = new KEDUv4.t_naglowek_KEDU();
            // DateTime.Now gives local time, and it is read separately in each generator, so every
            // root gets the time of its own call.
            _kedu.naglowekKEDU.data_utworzenia_KEDU = DateTime.Now;
            // Follows the serializer-generated Specified pattern: a value-type element like this
            // date is written only while its flag is true.
            _kedu.naglowekKEDU.data_utworzenia_KEDUSpecified = true;
            _kedu.naglowekKEDU.program = new KEDUv4.t_program();
            _kedu.naglowekKEDU.program.producent = "Velrovia Sp. z o. o.";
            _kedu.naglowekKEDU.program.symbol = programSymbol;
            _kedu.naglowekKEDU.program.wersja = programWersja;
            // Starts as an empty array rather than null, so code that reads its length sees zero.
            _kedu.Items = new object[] { };

            return _kedu;
        }

        public static KEDUv5.t_KEDU generateKEDUv5(string programSymbol, string programWersja)
        {
            KEDUv5.t_KEDU _kedu = new KEDUv5.t_KEDU();
            _kedu.naglowekKEDU = new KEDUv5.t_naglowek_KEDU();
            _kedu.naglowekKEDU.data_utworzenia_KEDU = DateTime.Now;
            _kedu.naglowekKEDU.data_utworzenia_KEDUSpecified = true;
            _kedu.naglowekKEDU.program = new KEDUv5.t_program();
            _kedu.naglowekKEDU.program.producent = "Velrovia Sp. z o. o.";
            _kedu.naglowekKEDU.program.symbol = programSymbol;
            _kedu.naglowekKEDU.program.wersja = programWersja;
            _kedu.Items = new object[] { };

            return _kedu;
        }

        public static KEDUv5_2.t_KEDU generateKEDUv5_2(string programSymbol, string programWersja)
        {
            KEDUv5_2.t_KEDU _kedu = new KEDUv5_2.t_KEDU();
            _kedu.naglowekKEDU = new KEDUv5_2.t_naglowek_KEDU();
            _kedu.naglowekKEDU.data_utworzenia_KEDU = DateTime.Now;
            _kedu.naglowekKEDU.data_utworzenia_KEDUSpecified = true;
            _kedu.naglowekKEDU.program = new KEDUv5_2.t_program();
            _kedu.naglowekKEDU.program.producent = "Velrovia Sp. z o. o.";
            _kedu.naglowekKEDU.program.symbol = programSymbol;
            _kedu.naglowekKEDU.program.wersja = programWersja;
            _kedu.Items = new object[] { };

            return _kedu;
        }

        public static KEDUv5_3.t_KEDU generateKEDUv5_3(string programSymbol, string programWersja)
        {
            KEDUv5_3.t_KEDU _kedu = new KEDUv5_3.t_KEDU();
            _kedu.naglowekKEDU = new KEDUv5_3.t_naglowek_KEDU();
            _kedu.naglowekKEDU.data_utworzenia_KEDU = DateTime.Now;
            _kedu.naglowekKEDU.data_utworzenia_KEDUSpecified = true;
            _kedu.naglowekKEDU.program = new KEDUv5_3.t_program();
            _kedu.naglowekKEDU.program.producent = "Velrovia Sp. z o. o.";
            _kedu.naglowekKEDU.program.symbol = programSymbol;
            _kedu.naglowekKEDU.program.wersja = programWersja;
            _kedu.Items = new object[] { };

            return _kedu;
        }

        public static KEDUv5_4.t_KEDU generateKEDUv5_4(string programSymbol, string programWersja)
        {
            KEDUv5_4.t_KEDU _kedu = new KEDUv5_4.t_KEDU();
            // Of the six generators, only v5_4 and v5_5 set wersja_schematu; the earlier versions
            // leave it out.
            _kedu.wersja_schematu = "1";
            _kedu.naglowekKEDU = new KEDUv5_4.t_naglowek_KEDU();
            _kedu.naglowekKEDU.data_utworzenia_KEDU = DateTime.Now;
            _kedu.naglowekKEDU.data_utworzenia_KEDUSpecified = true;
            _kedu.naglowekKEDU.program = new KEDUv5_4.t_program();
            _kedu.naglowekKEDU.program.producent = "Velrovia Sp. z o. o.";
            _kedu.naglowekKEDU.program.symbol = programSymbol;
            _kedu.naglowekKEDU.program.wersja = programWersja;
            _kedu.Items = new object[] { };

            return _kedu;
        }

        public static KEDUv5_5.t_KEDU generateKEDUv5_5(string programSymbol, string programWersja)
        {
            KEDUv5_5.t_KEDU _kedu = new KEDUv5_5.t_KEDU();
            _kedu.wersja_schematu = "1";
            _kedu.naglowekKEDU = new KEDUv5_5.t_naglowek_KEDU();
            _kedu.naglowekKEDU.data_utworzenia_KEDU = DateTime.Now;
            _kedu.naglowekKEDU.data_utworzenia_KEDUSpecified = true;
            _kedu.naglowekKEDU.program = new KEDUv5_5.t_program();
            _kedu.naglowekKEDU.program.producent = "Velrovia Sp. z o. o.";
            _kedu.naglowekKEDU.program.symbol = programSymbol;
            _kedu.naglowekKEDU.program.wersja = programWersja;
            _kedu.Items = new object[] { };

            return _kedu;
        }

        #endregion

        /// <summary>
        /// Copies columns II_01 through II_08 as strings into p1 to p8, and II_09 as a date into
        /// p9. Every row overwrites earlier values wherever its columns are non-null, so with
        /// several rows the last non-null value of each column wins. An empty table returns a blank
        /// t_DIPL with p9Specified false. A table missing any of these columns throws from the
        /// DataRow accessors.
        /// </summary>
        public static KEDUv4.t_DIPL GeneratePlatnikInfov4(System.Data.DataTable data_table)
        {
            KEDUv4.t_DIPL platnikInfo = new KEDUv4.t_DIPL();

            foreach (System.Data.DataRow dbRow in data_table.Rows)
            {
                if (!dbRow.IsNull("II_01")) platnikInfo.p1 = dbRow["II_01"].ToString();
                if (!dbRow.IsNull("II_02")) platnikInfo.p2 = dbRow["II_02"].ToString();
                if (!dbRow.IsNull("II_03")) platnikInfo.p3 = dbRow["II_03"].ToString();
                if (!dbRow.IsNull("II_04")) platnikInfo.p4 = dbRow["II_04"].ToString();
                if (!dbRow.IsNull("II_05")) platnikInfo.p5 = dbRow["II_05"].ToString();
                if (!dbRow.IsNull("II_06")) platnikInfo.p6 = dbRow["II_06"].ToString();
                if (!dbRow.IsNull("II_07")) platnikInfo.p7 = dbRow["II_07"].ToString();
                if (!dbRow.IsNull("II_08")) platnikInfo.p8 = dbRow["II_08"].ToString();
                // II_09 is tested by type, not with IsNull. A DBNull, or a date stored as text, is
                // skipped, leaving p9 and p9Specified as an earlier row set them, or unset.
                if (dbRow["II_09"] is System.DateTime)
                {
                    platnikInfo.p9 = (DateTime)dbRow["II_09"];
                    platnikInfo.p9Specified = true;
                }
            }

            return platnikInfo;
        }
    }
}
