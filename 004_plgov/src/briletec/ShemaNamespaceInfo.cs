/*
 * Describes one XSD schema as a triple of target namespace, xmlns prefix and manifest resource
 * name, and keeps a catalogue of shared static entries for several generations of type, code-list
 * and structure schemas. Declarations put these entries in their XmlShemaNamespaces. There the
 * prefix feeds the xmlns declarations written during serialization, prefix-less entries are the
 * ones validation loads, and the resource name is what the resolver matches a requested file
 * against. Every static entry here carries a prefix, so they reach validation only when another
 * loaded schema imports them by file name. Entries built with the two-argument constructor have an
 * empty prefix and are loaded directly.
 */
using System;
using System.Reflection;
using System.IO;
namespace pl.gov.briletec
{
    /// <summary>
    /// No member changes the three fields after construction. The catalogue objects are shared, so
    /// every declaration that lists one holds the same instance.
    /// </summary>
    public class ShemaNamespaceInfo
    {
        /// <summary>
        /// The schema's target namespace. Validate uses it as the key in the XmlSchemaSet, and
        /// AddNamespaces binds the prefix to it.
        /// </summary>
        private string _namespaces;
        /// <summary>
        /// Empty means schema-only: Validate loads the entry, and it is never written as an xmlns
        /// declaration.
        /// </summary>
        private string _prefix;
        /// <summary>
        /// The full manifest resource name. Its leading part decides which registered assembly
        /// SchemaXmlResolver.getResource searches, and its ending is what a requested file name is
        /// matched against.
        /// </summary>
        private string _resources;


        /// <summary>
        /// A resource-name prefix, not an XML namespace. SchemaXmlResolver registers the same
        /// literal text for this type's assembly, so renaming the constant means changing that
        /// literal too.
        /// </summary>
        public const string MAIN_XSD_NAMESPACE = "pl.gov.briletec.XSD";
        /// <summary>
        /// Resource names starting with this text are looked up, after the calling assembly, in the
        /// assembly that SchemaXmlResolver registers for it.
        /// </summary>
        public const string STRUKTURYDANYCH_XSD_NAMESPACE = "pl.gov.strukturydanych.XSD";
        
        /// <summary>
        /// Static fields initialize in textual order when the type is first used; each entry is
        /// built once and then shared.
        /// </summary>
        private static ShemaNamespaceInfo _kodyKrajow_v4_0E = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.KodyKrajow_v4-0E.xsd");
        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo KodyKrajow_v4_0E { get { return _kodyKrajow_v4_0E; } }

        /// <summary>
        /// Shares namespace and prefix with the other two entries of its generation, so a
        /// declaration can list all three and still bind "etd" to a single namespace.
        /// </summary>
        private static ShemaNamespaceInfo _elementarneTypyDanych_v3_0E = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.ElementarneTypyDanych_v3-0E.xsd");
        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo ElementarneTypyDanych_v3_0E { get { return _elementarneTypyDanych_v3_0E; } }

        /// <summary>
        /// This is the entry AddSchemaStrukturyDanych appends.
        /// </summary>
        private static ShemaNamespaceInfo _strukturyDanych_v3_0E = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.StrukturyDanych_v3-0E.xsd");
        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo StrukturyDanych_v3_0E { get { return _strukturyDanych_v3_0E; } }

        /// <summary>
        /// Keeps the "etd" prefix of the older generation but has its own namespace and resource.
        /// </summary>
        private static ShemaNamespaceInfo _elementarneTypyDanych_v4_0E = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.ElementarneTypyDanych_v4-0E.xsd");
        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo ElementarneTypyDanych_v4_0E { get { return _elementarneTypyDanych_v4_0E; } }

        /// <summary>
        /// Shares its namespace with ElementarneTypyDanych_v4_0E and KodyUrzedowSkarbowych_v4_0E,
        /// so the three bind "etd" the same way.
        /// </summary>
        private static ShemaNamespaceInfo _strukturyDanych_v4_0E = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.StrukturyDanych_v4-0E.xsd");
        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo StrukturyDanych_v4_0E { get { return _strukturyDanych_v4_0E; } }

        /// <summary>
        /// Its resource name starts with MAIN_XSD_NAMESPACE, so the resolver looks for it in the
        /// assembly registered for that prefix.
        /// </summary>
        private static ShemaNamespaceInfo _strukturyDanych_v5_0E = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.StrukturyDanych_v5-0E.xsd");
        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo StrukturyDanych_v5_0E { get { return _strukturyDanych_v5_0E; } }


        /// <summary>
        /// Backs the only property in the catalogue that has a setter.
        /// </summary>
        private static ShemaNamespaceInfo _kodyUrzedowSkarbowych_v4_0E = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.KodyUrzedowSkarbowych_v4-0E.xsd");
        /// <summary>
        ///  http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo KodyUrzedowSkarbowych_v4_0E
        {
            get { return _kodyUrzedowSkarbowych_v4_0E; }
            // Assigning replaces the entry for every later reader in the process; declarations
            // that already hold the old object keep it.
            set { _kodyUrzedowSkarbowych_v4_0E = value; }
        }

        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/
        /// Dodana wersja struktur danych 6.0E
        /// </summary>
        public static ShemaNamespaceInfo KodyKrajow_v6_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.KodyKrajow_v6-0E.xsd");
      
        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo KodyKrajow_v5_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.KodyKrajow_v5-0E.xsd");

        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo ElementarneTypyDanych_v5_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.ElementarneTypyDanych_v5-0E.xsd");

        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/
        ///  Dodana wersja struktur danych 6.0E
        /// </summary>
        public static ShemaNamespaceInfo ElementarneTypyDanych_v6_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.ElementarneTypyDanych_v6-0E.xsd");
    
        /// <summary>
        ///  http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/
        /// 
        /// Dodana wersja struktur danych 6.0E
        /// </summary>
        public static ShemaNamespaceInfo StrukturyDanych_v6_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.StrukturyDanych_v6-0E.xsd");

        /// <summary>
        ///  http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo StrukturyDanych_v7_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.StrukturyDanych_v7-0E.xsd");


        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyUE/
        /// </summary>
        public static ShemaNamespaceInfo KodyKrajowUE_v2_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyUE/", "kue", "pl.gov.briletec.XSD.KodyKrajowUE_v2-0E.xsd");

        /// <summary>
        /// 2021-01-04
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/01/04/eD/KodyUE/
        /// </summary>
        public static ShemaNamespaceInfo KodyKrajowUE_v3_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/01/04/eD/KodyUE/", "kue", "pl.gov.briletec.XSD.KodyKrajowUE_v3-0E.xsd");

        /// <summary>
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo KodyUrzedowSkarbowych_v5_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.KodyUrzedowSkarbowych_v5-0E.xsd");

        /// <summary>
        ///  http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo KodyUrzedowSkarbowych_v6_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/", "etd", "pl.gov.briletec.XSD.KodyUrzedowSkarbowych_v6-0E.xsd");

        /// <summary>
        /// 2020-07-06
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/DefinicjeTypy/
        /// </summary>
        public static ShemaNamespaceInfo KodyUrzedowSkarbowychExWUS_v7_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/KodyUrzedowSkarbowychExWUS/", "kusex", "pl.gov.briletec.XSD.KodyUrzedowSkarbowychExWUS_v7-0E.xsd");

        /// <summary>
        /// Zmiana tagetNamespace na "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/".
        /// </summary>
        public static ShemaNamespaceInfo KodyKrajow_v8_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.KodyKrajow_v8-0E.xsd");
        
        /// <summary>
        /// Zmiana tagetNamespace na "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/".
        /// </summary>
        public static ShemaNamespaceInfo ElementarneTypyDanych_v8_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.ElementarneTypyDanych_v8-0E.xsd");
        
        /// <summary>
        /// Zmiana tagetNamespace na "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/".
        /// </summary>
        public static ShemaNamespaceInfo StrukturyDanych_v8_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.StrukturyDanych_v8-0E.xsd");

        /// <summary>
        /// Ze zmianą tagetNamespace na  "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/".
        /// </summary>
        public static ShemaNamespaceInfo KodyUrzedowSkarbowych_v7_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.KodyUrzedowSkarbowych_v7-0E.xsd");

        /// <summary>
        /// 2021-12-23
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/12/23/eD/KodyUrzedowSkarbowychExWUS/
        /// 
        /// Dodana wersja 8.0E  
        /// </summary>
        public static ShemaNamespaceInfo KodyUrzedowSkarbowychExWUS_v8_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2021/12/23/eD/KodyUrzedowSkarbowychExWUS/", "kusex", "pl.gov.briletec.XSD.KodyUrzedowSkarbowychExWUS_v8-0E.xsd");

        /// <summary>
        /// 2022-01-05
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/
        /// 
        /// Zmiana tagetNamespace na  "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/".
        /// </summary>
        public static ShemaNamespaceInfo KodyKrajow_v10_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.KodyKrajow_v10-0E.xsd");
        
        /// <summary>
        /// 2022-01-05
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/
        /// 
        /// Zmiana tagetNamespace na  "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/".
        /// </summary>
        public static ShemaNamespaceInfo ElementarneTypyDanych_v10_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.ElementarneTypyDanych_v10-0E.xsd");

        /// <summary>
        /// 2022-01-05
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/
        /// 
        /// Zmiana tagetNamespace na  "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/".
        /// </summary>
        public static ShemaNamespaceInfo StrukturyDanych_v10_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.StrukturyDanych_v10-0E.xsd");

        /// <summary>
        /// 2022-03-15
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/DefinicjeTypy/
        /// 
        /// Zmiana tagetNamespace na "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/DefinicjeTypy/" 
        /// </summary>
        public static ShemaNamespaceInfo KodyKrajow_v11_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.KodyKrajow_v11-0E.xsd");
      
        /// <summary>
        /// 2022-03-15
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/DefinicjeTypy/
        /// 
        /// Zmiana tagetNamespace na "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/DefinicjeTypy/" 
        /// </summary>

        public static ShemaNamespaceInfo ElementarneTypyDanych_v11_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.ElementarneTypyDanych_v11-0E.xsd");
        
        /// <summary>
        /// 2022-03-15
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/DefinicjeTypy/
        /// 
        /// Zmiana tagetNamespace na "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/DefinicjeTypy/" 
        /// </summary>

        public static ShemaNamespaceInfo StrukturyDanych_v11_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.StrukturyDanych_v11-0E.xsd");

        /// <summary>
        /// 2023-09-06
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2023/09/06/eD/KodyKrajow/
        /// 
        /// Zmiana tagetNamespace na "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2023/09/06/eD/KodyKrajow/"
        /// </summary>
        public static ShemaNamespaceInfo KodyKrajow_v13_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2023/09/06/eD/KodyKrajow/", "etd", "pl.gov.strukturydanych.XSD.KodyKrajow_v13-0E.xsd");
        

        /// <summary>
        /// 2022-01-05
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/KodyUrzedowSkarbowych/
        /// 
        /// Zmiana tagetNamespace na "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/KodyUrzedowSkarbowych/"
        /// </summary>
        public static ShemaNamespaceInfo KodyUrzedowSkarbowych_v8_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/KodyUrzedowSkarbowych/", "etd", "pl.gov.strukturydanych.XSD.KodyUrzedowSkarbowych_v8-0E.xsd");


        /// <summary>
        /// 2022-09-13
        /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/09/13/eD/DefinicjeTypy/
        /// 
        /// Zmiana tagetNamespace na  "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/09/13/eD/DefinicjeTypy/".
        /// </summary>
        public static ShemaNamespaceInfo StrukturyDanych_v12_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/09/13/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.StrukturyDanych_v12-0E.xsd");

         /// <summary>
         /// 2024-07-08
         /// http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/07/08/eD/DefinicjeTypy/
         /// 
         /// Zmiana tagetNamespace na  "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/07/08/eD/DefinicjeTypy/".
         /// </summary>
        public static ShemaNamespaceInfo StrukturyDanych_v13_0E { get; } = new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/07/08/eD/DefinicjeTypy/", "etd", "pl.gov.strukturydanych.XSD.StrukturyDanych_v13-0E.xsd");


        /// <summary>
        /// Read-only accessors; their values come only from the constructor.
        /// </summary>
        public string Namespaces { get { return _namespaces; } }
        public string Prefix { get { return _prefix; } }
        public string Resources { get { return _resources; } }

        /// <summary>
        /// Looks first in the assembly of this object's runtime type, then in every assembly loaded
        /// in the app domain, and returns the first match, or null when none has the resource.
        /// Unlike SchemaXmlResolver.getResource it does not use the prefix registry.
        /// </summary>
        public Stream GetResourceStream()
        {
            // For a plain ShemaNamespaceInfo this is the same assembly the resolver registers for
            // MAIN_XSD_NAMESPACE.
            Stream o = Assembly.GetAssembly(this.GetType()).GetManifestResourceStream(_resources);
            if (o == null)
            {
                // The enumeration order of loaded assemblies decides which copy wins if several
                // hold the same name.
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    o = a.GetManifestResourceStream(_resources);
                    if (o != null)
                    {
                        break;
                    }
                }
            }
            // The caller owns the returned stream and must dispose it.
            return o;
        }

        /// <summary>
        /// Gives an empty prefix, which marks the schema for loading by Validate and leaves it out
        /// of AddNamespaces.
        /// </summary>
        public ShemaNamespaceInfo(string namespaces, string resources) : this(namespaces, "", resources)
        {
        }

        /// <summary>
        /// There are no checks: null arguments are stored as given, and AddNamespaces treats a null
        /// prefix like an empty one.
        /// </summary>
        public ShemaNamespaceInfo(string namespaces, string prefix, string resources)
        {
            _namespaces = namespaces;
            _prefix = prefix;
            _resources = resources;
        }

        public override string ToString()
        {
            // The parts are joined by colons, prefix first; an empty prefix leaves the text
            // starting with a colon.
            return _prefix + ":" + _namespaces + ":" + _resources;
        }
    }
}
