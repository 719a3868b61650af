/*
 * Validates XML text against an XSD loaded from resources named by an IDocXmlValidationObject.
 * Each validation event becomes an identifier/message pair, and failures can optionally be
 * combined into one thrown exception. Schema references are resolved through a SchemaXmlResolver
 * built from the same namespace list. Messages that name expected elements are enriched with
 * documentation text found by searching the matching schema resource recursively. KodyKrajow
 * separately reads a country-code schema resource, maps an enumeration value to its documentation
 * text, and caches found values in a static dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
namespace pl.gov.briletec
{
    /// <summary>
    /// Contract for a validated document type. The first XmlShemaNamespaces entry is the schema
    /// that Validate adds. GetXmlNodeIdentifier may return "" to make the validator try the node's
    /// parent.
    /// </summary>
    public interface IDocXmlValidationObject
    {
        List<ShemaNamespaceInfo> XmlShemaNamespaces { get; }
        string GetXmlNodeIdentifier(XmlNode node);
    }


    public class DocXmlValidator
    {
        private IDocXmlValidationObject _validationObject = null;
        private SchemaXmlResolver _schemaResolver = null;
        
        /// <summary>
        /// Read from the resolver, which was built from the validation object's list in the
        /// constructor.
        /// </summary>
        public List<ShemaNamespaceInfo> XmlShemaNamespaces { get { return _schemaResolver.XmlShemaNamespaces; } }

        public DocXmlValidator(IDocXmlValidationObject validationObject)
        {
            _validationObject = validationObject;
            _schemaResolver = new SchemaXmlResolver(validationObject.XmlShemaNamespaces);
            _schemaResolver.PreferLocal = true;
        }

        /// <summary>
        /// One validation event: Identifier comes from the nearest node the validation object could
        /// name, or "", and Info is the possibly enriched message.
        /// </summary>
        public class ValidatingResultItem
        {
            public string Identifier { get; private set; }
            public string Info { get; private set; }
            public ValidatingResultItem(string identifier, string info)
            {
                Identifier = identifier;
                Info = info;
            }
        }

        public virtual List<ValidatingResultItem> Validate(string xml, bool throwEsception = true)
        {
            List<ValidatingResultItem> result = new List<ValidatingResultItem>();
            // The process-wide protocol setting is widened with TLS 1.2 only for the duration of
            // this call and restored in finally, even when validation throws.
            var secProto = ServicePointManager.SecurityProtocol;
            try
            {
                ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
                bool validation_OK = true;
                string validation_info = "";
                Exception validation_exception = null;
                XmlDocument xmlDoc = new XmlDocument();
                // Resolving is switched off while the text is parsed so LoadXml fetches no
                // external entities. The schema resolver is attached only afterwards for
                // validation.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xml);
                xmlDoc.XmlResolver = _schemaResolver;
                xmlDoc.Schemas.XmlResolver = _schemaResolver;
                // Every event, warnings included, marks the document invalid and adds exactly one
                // result item.
                ValidationEventHandler eventHandler = new ValidationEventHandler((ss, ee) =>
                {
                    validation_OK = false;
                    string info = "";
                    string identifier = "";

                    if (ee.Exception != null)
                    {
                        string exInfo = ee.Exception.Message;
                        // For each element/namespace pair pulled from the message, each
                        // comma-separated name is looked up untrimmed-for-display but
                        // trimmed-for-lookup. Documented names replace the matched text as "'name'
                        // (doc)". For example, " b" with documentation D becomes "' b' (D)". Names
                        // without documentation are dropped, and if none has documentation the
                        // message is left unchanged.
                        Regex regex = new Regex(@"element '(?<elementName>.*?)' w przestrzeni nazw '(?<namespace>.*?)'", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                        foreach (Match m in regex.Matches(exInfo))
                        {
                            if (m.Success && m.Groups.Count > 1 && m.Groups["elementName"] != null && m.Groups["namespace"] != null)
                            {
                                string s = "";
                                foreach (string elName in m.Groups["elementName"].Value.Split(','))
                                {
                                    string elDoc = this.GetElementDocumentation(elName.Trim(), m.Groups["namespace"].Value);
                                    if (!String.IsNullOrEmpty(elDoc))
                                    {
                                        if (!String.IsNullOrEmpty(s))
                                            s += ", ";
                                        s += "'" + elName + "' (" + elDoc + ")";
                                    }
                                }
                                if (!String.IsNullOrEmpty(s))
                                    exInfo = exInfo.Replace(m.Value, s);
                            }
                        }
                        info = exInfo;
                    }

                    // Walks from the offending node toward the root until the validation object
                    // returns a non-empty identifier. An attribute source gets a single try, since
                    // XmlAttribute.ParentNode is null.
                    XmlSchemaValidationException exception = ee.Exception as XmlSchemaValidationException;
                    if (exception != null)
                    {
                        XmlNode node = exception.SourceObject as XmlNode;
                        if (node != null)
                        {
                            do
                            {
                                identifier = _validationObject.GetXmlNodeIdentifier(node);
                                node = node.ParentNode;
                            } while (node != null && String.IsNullOrEmpty(identifier));
                        }
                    }
                    result.Add(new ValidatingResultItem(identifier, info));
                    validation_info += info;
                    // Position text is appended only when the parser reported a line or column
                    // above zero.
                    if (ee.Exception != null && (ee.Exception.LineNumber > 0 || ee.Exception.LinePosition > 0))
                        validation_info += Environment.NewLine + "Linia: " + ee.Exception.LineNumber
                            + ", " + ee.Exception.LinePosition + Environment.NewLine;
                });

                // Only the first entry's schema is added directly. Any further schemas must come
                // through its imports or includes, which Schemas.XmlResolver resolves.
                if (_validationObject.XmlShemaNamespaces.Count > 0)
                {
                    using (XmlReader schemaReader = XmlReader.Create(SchemaXmlResolver.getResource(_validationObject.XmlShemaNamespaces[0].Resources)))
                    {
                        xmlDoc.Schemas.Add(_validationObject.XmlShemaNamespaces[0].Namespaces, schemaReader);
                    };
                }
                xmlDoc.Validate(eventHandler);
                // With throwEsception false, failures are reported only through the returned list.
                if (!validation_OK & throwEsception)
                {
                    if (!String.IsNullOrEmpty(validation_info))
                        validation_info = "Błąd weryfikacji dokumentu !" + Environment.NewLine + validation_info;
                    throw new Exception(validation_info, validation_exception);
                }
            }
            finally
            {
                ServicePointManager.SecurityProtocol = secProto;
            }
            return result;
        }
        /// <summary>
        /// Depth-first search in document order for the first element, complex type or simple type
        /// named localName. It descends into inline complex types (their particle group or
        /// complex-content extension particle), named complex types' particles, and groups.
        /// Namespaces are not compared, so a nested local element with the same name can be found
        /// before a top-level one. It returns null when nothing matches.
        /// </summary>
        private XmlSchemaAnnotated getSchemaElement(XmlSchemaObjectCollection oc, string localName)
        {
            foreach (XmlSchemaObject o in oc)
            {
                XmlSchemaElement os = o as XmlSchemaElement;
                if (os != null)
                {
                    if (os.Name == localName)
                        return os;
                    XmlSchemaComplexType ct = os.SchemaType as XmlSchemaComplexType;
                    if (ct != null)
                    {
                        XmlSchemaGroupBase cb = ct.Particle as XmlSchemaGroupBase;
                        if (cb != null)
                        {
                            XmlSchemaAnnotated cs = getSchemaElement(cb.Items, localName);
                            if (cs != null)
                                return cs;
                        }
                        else if (ct.ContentModel != null && ct.ContentModel.Content is XmlSchemaComplexContentExtension)
                        {
                            XmlSchemaGroupBase e = (ct.ContentModel.Content as XmlSchemaComplexContentExtension).Particle as XmlSchemaGroupBase;
                            if (e != null)
                            {
                                XmlSchemaAnnotated s = getSchemaElement(e.Items, localName);
                                if (s != null)
                                    return s;
                            }
                        }
                    }
                }
                else
                {
                    XmlSchemaComplexType oct = o as XmlSchemaComplexType;
                    if (oct != null)
                    {
                        if (oct.Name == localName)
                            return oct;
                        XmlSchemaGroupBase cb = oct.Particle as XmlSchemaGroupBase;
                        if (cb != null)
                        {
                            XmlSchemaAnnotated cs = getSchemaElement(cb.Items, localName);
                            if (cs != null)
                                return cs;
                        }
                    }
                    else
                    {
                        XmlSchemaGroupBase cb = o as XmlSchemaGroupBase;
                        if (cb != null)
                        {
                            XmlSchemaAnnotated cs = getSchemaElement(cb.Items, localName);
                            if (cs != null)
                                return cs;
                        }
                        else
                        {
                            XmlSchemaSimpleType s;
                            if ((s = o as XmlSchemaSimpleType) != null && s.Name == localName)
                                return s;
                        }
                    }
                }
            }
            return null;
        }

        public string GetElementDocumentation(XmlNode node)
        {
            return GetElementDocumentation(node.LocalName, node.NamespaceURI);
        }

        public string GetElementDocumentation(string localName, string namespaceUri)
        {
            try
            {
                // The loop has no break, so when several entries share the namespace, the last
                // one's resource is used.
                string resource = "";
                foreach (ShemaNamespaceInfo i in _schemaResolver.XmlShemaNamespaces)
                    if (i.Namespaces == namespaceUri)
                        resource = i.Resources;
                if (String.IsNullOrEmpty(resource))
                    return "";
                // The schema resource is re-read and parsed on every call. Read errors are ignored
                // through the empty handler.
                using (Stream s = SchemaXmlResolver.getResource(resource))
                {
                    ValidationEventHandler eventHandler = new ValidationEventHandler((ss, ee) =>
                    {
                    });

                    XmlSchema sh = XmlSchema.Read(s, eventHandler);
                    XmlSchemaAnnotated el = getSchemaElement(sh.Items, localName);
                    // The first documentation item's first markup node is returned. When an
                    // element has none but names a type, the lookup moves to that type by local
                    // name only. For example, element X with type="p:T" and no annotation returns
                    // T's documentation. The loop stops when the type is missing or resolves to
                    // the same element.
                    while (el != null)
                    {
                        XmlSchemaDocumentation os;
                        if (el.Annotation != null && el.Annotation.Items.Count > 0 && (os = el.Annotation.Items[0] as XmlSchemaDocumentation) != null && os.Markup.Length > 0)
                            return (os.Markup[0].InnerText);

                        XmlSchemaElement osel;
                        if ((osel = el as XmlSchemaElement) != null && osel.SchemaTypeName != null && !osel.SchemaTypeName.IsEmpty)
                        {
                            el = getSchemaElement(sh.Items, osel.SchemaTypeName.Name);
                            if (el == null || el == osel)
                                break;
                        }
                        else
                            break;
                    }
                }
            }
            catch { }
            return ("");
        }
    }
    public class KodyKrajow
    {
        /// <summary>
        /// Holds only names that were found. Misses are not stored, so each miss re-reads the
        /// resource.
        /// </summary>
        private static Dictionary<string, string> _values = new Dictionary<string, string>();
        public static string GetName(string shortName, string version)
        {
            if (_values.ContainsKey(shortName))
                return _values[shortName];
            Assembly asm = Assembly.GetExecutingAssembly();
            XmlSchema s = null;
            // Always reads the KodyKrajow_v6_0E resource from the executing assembly, and returns
            // null if that resource is absent.
            using (Stream stream = asm.GetManifestResourceStream(ShemaNamespaceInfo.KodyKrajow_v6_0E.Resources))
            {
                if (stream == null)
                    return null;
                ValidationEventHandler eventHandler = new ValidationEventHandler((ss, ee) =>
                {
                });

                s = System.Xml.Schema.XmlSchema.Read(stream, eventHandler);
            }
            string value = Find(s, shortName);
            if (value != null)
                _values.Add(shortName, value);
            return (value);
        }

        /// <summary>
        /// Searches the top-level simple type named TKodKraju for an enumeration facet whose value
        /// equals shortName exactly (case-sensitive). It returns the text of that facet's first
        /// documentation markup, or null.
        /// </summary>
        private static string Find(XmlSchema x, string shortName)
        {
            foreach (XmlSchemaObject o in x.Items)
            {
                XmlSchemaSimpleType st;
                XmlSchemaSimpleTypeRestriction r;
                if ((st = o as XmlSchemaSimpleType) != null && st.Name == "TKodKraju" && (r = st.Content as XmlSchemaSimpleTypeRestriction) != null && r.Facets.Count > 0)
                {
                    foreach (XmlSchemaObject f in r.Facets)
                    {
                        XmlSchemaEnumerationFacet ef;
                        if ((ef = f as XmlSchemaEnumerationFacet) != null && ef.Value == shortName)
                        {
                            XmlSchemaDocumentation ds;
                            if (ef.Annotation.Items.Count > 0 && (ds = ef.Annotation.Items[0] as XmlSchemaDocumentation) != null)
                                return (ds.Markup[0].InnerText);
                        }
                    }
                }
            }
            return null;
        }
    }
}
