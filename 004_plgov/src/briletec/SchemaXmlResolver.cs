/*
 * Resolves schema imports and includes during XSD validation, serving embedded XSD resources
 * before or after trying the network. An instance matches the file name of a requested URI against
 * the resource names in its XmlShemaNamespaces and reads the matching resource. A static registry
 * of resource-name prefixes and assemblies tells getResource where else to look.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.Diagnostics;
using System.Net;
using System.IO;

using System.Net.Cache;
namespace pl.gov.briletec
{
    public class SchemaXmlResolver : XmlUrlResolver
    {

        /// <summary>
        /// The registry is static and shared by every instance; the first assembly registered for a
        /// prefix is kept.
        /// </summary>
        public static void AddAssemblySearch(string resourcePrefix, Assembly assembly)
        {
            if (!_assemblyList.ContainsKey(resourcePrefix))
                _assemblyList.Add(resourcePrefix, assembly);
        }


        public List<ShemaNamespaceInfo> XmlShemaNamespaces { get; private set; }

        public bool PreferLocal { get; set; }

        /// <summary>
        /// Becomes true after a network failure and stays true for this instance, so later lookups
        /// try embedded copies first even without PreferLocal.
        /// </summary>
        private bool web_error = false;

        #region constructors

        public SchemaXmlResolver(List<ShemaNamespaceInfo> schemaList)
        {
            XmlShemaNamespaces = schemaList;
            if (XmlShemaNamespaces == null)
                XmlShemaNamespaces = new List<ShemaNamespaceInfo>();
               // Both prefixes are registered on every construction; the ContainsKey check turns
               // repeats into no-ops.
               AddAssemblySearch("pl.gov.briletec.XSD", Assembly.GetAssembly(typeof(ShemaNamespaceInfo)));
            AddAssemblySearch("pl.gov.strukturydanych.XSD", Assembly.GetAssembly(typeof(StrukturyDanych_v10.TAdresZagraniczny)));
        }

        #endregion

        #region instancememberes

        /// <summary>
        /// Obsługuje wczytywanie zasobów z własciwego miejsca odwołania
        /// np. 'etd:' to http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/
        /// wykrywa ze odwałujemy się do pliku 'StrukturyDanych_v3-0E.xsd' i wczytuje go z katalogu XSD
        /// </summary>
        /// <param name="absoluteUri"></param>
        /// <param name="role"></param>
        /// <param name="ofObjectToReturn"></param>
        /// <returns></returns>
        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            if (absoluteUri == null)
                throw new ArgumentNullException("absoluteUri");

            try
            {
                // A local hit returns at once; a miss falls through to the normal URL resolver.
                if (PreferLocal || web_error)
                {
                    object o = getInternal(absoluteUri);
                    if (o != null)
                        return o;
                }

                return base.GetEntity(absoluteUri, role, ofObjectToReturn);
            }
            catch (Exception ex)
            {
                // Only a WebException triggers the embedded fallback; any other failure is
                // rethrown.
                WebException wex = ex as WebException;
                if (wex != null)
                {
                    web_error = true;
                    object o = getInternal(absoluteUri);
                    if (o != null)
                        return o;
                    throw wex;
                }
                throw ex;
            }
        }

        /// <summary>
        /// Próba znalezieniaplików wśród dostarczonych naszego projektu
        /// </summary>
        /// <param name="absoluteUri"></param>
        /// <returns></returns>
        private object getInternal(Uri absoluteUri)
        {
            string fileName = "";
            try
            {
                fileName = Path.GetFileName(absoluteUri.AbsolutePath);
            }
            catch { }
            if (fileName != "")
            {
                foreach (ShemaNamespaceInfo si in XmlShemaNamespaces)
                {
                    // Matches by suffix, and the first list entry wins; for example, a URI ending
                    // in StrukturyDanych_v3-0E.xsd matches the resource whose name ends that way.
                    if (si.Resources.EndsWith(fileName))
                    {
                        Trace.TraceInformation("Znaleziono " + absoluteUri + " w " + si.Resources);
                        return getResource(si.Resources);
                    }
                }
            }
            return null;
        }

        #endregion

        #region static members

        private static Dictionary<string,Assembly> _assemblyList=new Dictionary<string,Assembly>();

        public static Stream getResource(string resource)
        {
            // najpierw szukamy w naszym modułe
            Stream s = null;
            // When called from getInternal, the calling assembly is this one. After that, each
            // registered assembly whose prefix starts the resource name is tried.
            s = Assembly.GetCallingAssembly().GetManifestResourceStream(resource);
            if (s != null) return s;

            // nie znaleziono znajdz customowy asembly
            foreach (string key in _assemblyList.Keys)
                if (resource.StartsWith(key))
                {
                    s = _assemblyList[key].GetManifestResourceStream(resource);
                    if (s != null) return s;
                }

            return null;
        }

        #endregion
    }
}
