/*
 * Base for PIT declarations, supplying a shared report namespace and a schema version that each
 * variant may override.
 */
namespace pl.gov.briletec.PIT
{
    /// <summary>
    /// Podstawowa klasa deklaracji PIT
    /// </summary>
    public abstract class DeklaracjaPIT : DeklaracjaBase
    {
        public static string DefaultReportsNamespace { get { return "pl.gov.Reports"; } }

        public virtual string WersjaSchemy { get { return "1-0E"; } }
    }
}
