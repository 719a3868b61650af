namespace pl.gov.briletec.PIT.PIT_40v22
{
    /// <summary>
    /// Nazwa elementu wybranego w PozycjeSzczegolowe.Item
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/wzor/2016/01/07/3063/", IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        P_76,
        P_77,
    }
}
