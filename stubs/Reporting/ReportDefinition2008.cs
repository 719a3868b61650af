// Stand-in for the classes generated from the 2008 report definition schema (.rdl/.rdlc,
// namespace microsoft.sqlserver.reporting2008), which no package registry serves. Only the parts
// that the report designer's list and import windows read: the data sets with their queries and
// the report parameters. Report.Load reads them from the report's XML with XmlSerializer; every
// other element of the report is skipped.
using System.IO;
using System.Xml.Serialization;

namespace microsoft.sqlserver.reporting2008
{
    [XmlType(Namespace = Report.Ns)]
    [XmlRoot("Report", Namespace = Report.Ns)]
    public class Report
    {
        public const string Ns = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";

        [XmlElement("DataSets", typeof(DataSetsType))]
        [XmlElement("ReportParameters", typeof(ReportParametersType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlIgnore]
        public ItemsChoiceType80[] ItemsElementName;

        public static Report Load(string xml)
        {
            using (StringReader r = new StringReader(xml))
                return (Report)new XmlSerializer(typeof(Report)).Deserialize(r);
        }
    }

    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType80 { DataSets, ReportParameters }

    [XmlType(Namespace = Report.Ns)]
    public class DataSetsType
    {
        [XmlElement("DataSet")]
        public DataSetType[] DataSet;
    }

    [XmlType(Namespace = Report.Ns)]
    public class DataSetType
    {
        [XmlAttribute]
        public string Name;

        [XmlElement("Query", typeof(QueryType))]
        public object[] Items;
    }

    [XmlType(Namespace = Report.Ns)]
    public class QueryType
    {
        [XmlElement("DataSourceName", typeof(string))]
        [XmlElement("CommandType", typeof(QueryTypeCommandType))]
        [XmlElement("CommandText", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName;
    }

    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType1 { DataSourceName, CommandType, CommandText }

    [XmlType(Namespace = Report.Ns)]
    public enum QueryTypeCommandType { Text, StoredProcedure, TableDirect }

    [XmlType(Namespace = Report.Ns)]
    public class ReportParametersType
    {
        [XmlElement("ReportParameter")]
        public ReportParameterType[] ReportParameter;
    }

    [XmlType(Namespace = Report.Ns)]
    public class ReportParameterType
    {
        [XmlAttribute]
        public string Name;

        [XmlElement("DataType", typeof(ReportParameterTypeDataType))]
        [XmlElement("Prompt", typeof(StringLocIDType))]
        [XmlElement("ValidValues", typeof(ValidValuesType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName;
    }

    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType3 { DataType, Prompt, ValidValues }

    [XmlType(Namespace = Report.Ns)]
    public enum ReportParameterTypeDataType { Boolean, DateTime, Integer, Float, String }

    [XmlType(Namespace = Report.Ns)]
    public class StringLocIDType
    {
        [XmlText]
        public string Value;
    }

    [XmlType(Namespace = Report.Ns)]
    public class ValidValuesType
    {
        [XmlElement("DataSetReference", typeof(DataSetReferenceType))]
        [XmlElement("ParameterValues", typeof(ParameterValuesType))]
        public object[] Items;
    }

    [XmlType(Namespace = Report.Ns)]
    public class DataSetReferenceType
    {
        [XmlElement("DataSetName", typeof(string))]
        [XmlElement("ValueField", typeof(string))]
        [XmlElement("LabelField", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName;
    }

    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType2 { DataSetName, ValueField, LabelField }

    [XmlType(Namespace = Report.Ns)]
    public class ParameterValuesType
    {
        [XmlElement("ParameterValue")]
        public ParameterValueType[] ParameterValue;
    }

    [XmlType(Namespace = Report.Ns)]
    public class ParameterValueType
    {
        [XmlElement("Value", typeof(string))]
        [XmlElement("Label", typeof(StringLocIDType))]
        public object[] Items;
    }
}
