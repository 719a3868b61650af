/*
 * Five JPK_V7M/JPK_V7K variant classes each tie the serializer to one schema namespace and fix the
 * header codes that the shared base load leaves open. Each constructor fills XmlShemaNamespaces
 * with the variant's own schema followed by four shared schemas. The 1-2 classes use the version 5
 * shared sets; the v2 and v3 classes use version 8, with the tax-office code schema at version 7.
 * LoadData runs the base load first and, only if it succeeds, overwrites the JPK system code, the
 * declaration's system code, its form code and its variant number. If the base load fails, it
 * returns false and writes nothing.
 */
using System.Data;

namespace pl.gov.briletec.JPK
{
    /// <summary>
    /// XmlRoot names the same namespace as _XSD below, and a document whose root JPK element is in
    /// any other namespace will not deserialize into this class.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("JPK", Namespace = "http://briletec.gov.pl/wzor/2020/05/08/9393/", IsNullable = false)]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2020/05/08/9393/")]
    public class JPK_V7M_v1_2 : JPK_V7x_v1_2
    {
        /// <summary>
        /// There is one static instance per class, shared by every object and returned by XSD. The
        /// first argument repeats the root namespace and the second names the schema file.
        /// </summary>
        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2020/05/08/9393/", "pl.gov.briletec.XSD.JPK_V7M(1)_v1-2E.xsd");
        public static ShemaNamespaceInfo XSD { get { return _XSD; } }

        /// <summary>
        /// This runs after the base constructor, so these five entries are appended to whatever the
        /// base already put in XmlShemaNamespaces.
        /// </summary>
        public JPK_V7M_v1_2()
        {
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyUrzedowSkarbowych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyKrajow_v5_0E);
        }

        /// <summary>
        /// If the base load fails, this returns false before touching the header, so the caller
        /// gets the base result unchanged.
        /// </summary>
        public override bool LoadData(DataSet data)
        {
            if (!base.LoadData(data))
                return false;
            // These are set only after a successful base load, so they replace whatever the base
            // wrote into the same fields. Here JPK_V7M (1) is paired with VAT-7 variant 21.
            Naglowek.KodFormularza.wersjaSchemy = "1-2E";
            Naglowek.KodFormularza.kodSystemowy = "JPK_V7M (1)";
            Deklaracja.Naglowek.KodFormularzaDekl.kodSystemowy = "VAT-7 (21)";
            // The enum code and the numeric variant are kept in step with the text code above:
            // VAT7 with 21 here, and VAT7K with 15 in the K class.
            Deklaracja.Naglowek.KodFormularzaDekl.Value = TKodFormularzaVAT.VAT7;
            Deklaracja.Naglowek.WariantFormularzaDekl = 21;
            return true;
        }
    }

    [System.Xml.Serialization.XmlRoot("JPK", Namespace = "http://briletec.gov.pl/wzor/2020/05/08/9394/", IsNullable = false)]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2020/05/08/9394/")]
    public class JPK_V7K_v1_2 : JPK_V7x_v1_2
    {
        /// <summary>
        /// This has the same layout as the M class, with the 9394 namespace and the JPK_V7K(1)
        /// schema.
        /// </summary>
        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2020/05/08/9394/", "pl.gov.briletec.XSD.JPK_V7K(1)_v1-2E.xsd");
        public static ShemaNamespaceInfo XSD { get { return _XSD; } }

        public JPK_V7K_v1_2()
        {
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyUrzedowSkarbowych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyKrajow_v5_0E);
        }

        public override bool LoadData(DataSet data)
        {
            if (!base.LoadData(data))
                return false;
            // Schema version 1-2E matches the v1-2E schema file named in _XSD.
            Naglowek.KodFormularza.wersjaSchemy = "1-2E";
            Naglowek.KodFormularza.kodSystemowy = "JPK_V7K (1)";
            Deklaracja.Naglowek.KodFormularzaDekl.kodSystemowy = "VAT-7K (15)";
            Deklaracja.Naglowek.KodFormularzaDekl.Value = TKodFormularzaVAT.VAT7K;
            Deklaracja.Naglowek.WariantFormularzaDekl = 15;
            return true;
        }
    }

    [System.Xml.Serialization.XmlRoot("JPK", Namespace = "http://briletec.gov.pl/wzor/2021/12/27/11149/", IsNullable = false)]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2021/12/27/11149/")]
    public class JPK_V7K_v2 : JPK_V7x_v2
    {
        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2021/12/27/11149/", "pl.gov.briletec.XSD.JPK_V7K(2)_v1-0E.xsd");
        public static ShemaNamespaceInfo XSD { get { return _XSD; } }

        public JPK_V7K_v2()
        {
            XmlShemaNamespaces.Add(_XSD);
            // From v2 on, the structure, type and country schemas move to version 8, while the
            // tax-office code schema stays at version 7.
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v8_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v8_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyUrzedowSkarbowych_v7_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyKrajow_v8_0E);
        }

        public override bool LoadData(DataSet data)
        {
            if (!base.LoadData(data))
                return false;
            // wersjaSchemy is not assigned here or in the v3 classes, so it keeps whatever value
            // the base load left.
            Naglowek.KodFormularza.kodSystemowy = "JPK_V7K (2)";
            Deklaracja.Naglowek.KodFormularzaDekl.kodSystemowy = "VAT-7K (16)";
            Deklaracja.Naglowek.KodFormularzaDekl.Value = TKodFormularzaVAT.VAT7K;
            Deklaracja.Naglowek.WariantFormularzaDekl = 16;
            return true;
        }
    }

    [System.Xml.Serialization.XmlRoot("JPK", Namespace = "http://briletec.gov.pl/wzor/2025/06/26/13564/", IsNullable = false)]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2025/06/26/13564/")]
    public class JPK_V7M_v3 : JPK_V7x_v3
    {
        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2025/06/26/13564/", "pl.gov.briletec.XSD.JPK_V7M(3)_v1-0E.xsd");
        public static ShemaNamespaceInfo XSD { get { return _XSD; } }

        public JPK_V7M_v3()
        {
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v8_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v8_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyUrzedowSkarbowych_v7_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyKrajow_v8_0E);
        }

        public override bool LoadData(DataSet data)
        {
            if (!base.LoadData(data))
                return false;
            // VAT-7 variant 23 goes with JPK_V7M (3); the K class below uses VAT-7K variant 17.
            Naglowek.KodFormularza.kodSystemowy = "JPK_V7M (3)";
            Deklaracja.Naglowek.KodFormularzaDekl.kodSystemowy = "VAT-7 (23)";
            Deklaracja.Naglowek.KodFormularzaDekl.Value = TKodFormularzaVAT.VAT7;
            Deklaracja.Naglowek.WariantFormularzaDekl = 23;
            return true;
        }
    }

    [System.Xml.Serialization.XmlRoot("JPK", Namespace = "http://briletec.gov.pl/wzor/2025/06/26/13565/", IsNullable = false)]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2025/06/26/13565/")]
    public class JPK_V7K_v3 : JPK_V7x_v3
    {
        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2025/06/26/13565/", "pl.gov.briletec.XSD.JPK_V7K(3)_v1-0E.xsd");
        public static ShemaNamespaceInfo XSD { get { return _XSD; } }

        public JPK_V7K_v3()
        {
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v8_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v8_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyUrzedowSkarbowych_v7_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyKrajow_v8_0E);
        }

        public override bool LoadData(DataSet data)
        {
            if (!base.LoadData(data))
                return false;
            // This is the same four-field override as the other classes, with the version 3 K
            // codes.
            Naglowek.KodFormularza.kodSystemowy = "JPK_V7K (3)";
            Deklaracja.Naglowek.KodFormularzaDekl.kodSystemowy = "VAT-7K (17)";
            Deklaracja.Naglowek.KodFormularzaDekl.Value = TKodFormularzaVAT.VAT7K;
            Deklaracja.Naglowek.WariantFormularzaDekl = 17;
            return true;
        }
    }

}
