using System;
namespace pl.gov.briletec.JPK
{
    [System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://briletec.gov.pl/wzor/2021/12/27/11148/", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2021/12/27/11148/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class JPK_V7M_v2 : JPK_V7x_v2
    {
        static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2021/12/27/11148/", "pl.gov.briletec.XSD.JPK_V7M(2)_v1-0.xsd");
        public static ShemaNamespaceInfo XSD
        {
            get { return _XSD; }
        }
        public JPK_V7M_v2()
            : base()
        {
            this.XmlShemaNamespaces.Add(JPK_V7M_v2._XSD);
            this.XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v8_0E);
            this.XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v8_0E);
            this.XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyUrzedowSkarbowych_v7_0E);
            this.XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyKrajow_v8_0E);
        }
        public override bool LoadData(System.Data.DataSet data)
        {
            bool result = base.LoadData(data);

            if (!result)
                return result;

            if (this.Naglowek != null && this.Naglowek.KodFormularza != null)
            {
                this.Naglowek.KodFormularza.kodSystemowy = "JPK_V7M (2)";
            }
            if (this.Deklaracja != null && this.Deklaracja.Naglowek != null && this.Deklaracja.Naglowek.KodFormularzaDekl != null)
            {
                this.Deklaracja.Naglowek.KodFormularzaDekl.kodSystemowy = "VAT-7 (22)";
                this.Deklaracja.Naglowek.KodFormularzaDekl.Value = JPK_V7x_v2.TKodFormularzaVAT.VAT7;
                this.Deklaracja.Naglowek.WariantFormularzaDekl = 22;
            }

            return result;
        }
    }
}
