namespace pl.gov.briletec.PIT.PIT_40v17
{
    /// <summary>
    /// Nazwa elementu wybranego w PozycjeSzczegolowe.Item
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/wzor/2011/12/12/729/", IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        P_81,
        P_82,
    }
}
