using System;
using System.Data;
using pl.gov.briletec.JPK;

namespace pl.gov.briletec.JPK
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2020/03/06/9197/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://briletec.gov.pl/wzor/2020/03/06/9197/", ElementName="JPK", IsNullable=false)]
    public class JPK_V7K_v1 : pl.gov.briletec.JPK.JPK_V7x_v1
    {
        public static ShemaNamespaceInfo XSD { get { return _XSD; } }
        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2020/03/06/9197/", "pl.gov.briletec.XSD.JPK_V7K(1).xsd");

        public JPK_V7K_v1()
        {
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyUrzedowSkarbowych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyKrajow_v5_0E);
        }

        public override bool LoadData(DataSet data)
        {
            bool flg = base.LoadData(data);
            if (!flg) return flg;

            if ((this.Naglowek != null) && (this.Naglowek.KodFormularza != null))
            {
                this.Naglowek.KodFormularza.kodSystemowy = "JPK_V7K (1)";
            }
            if ((this.Naglowek != null) && (this.Naglowek.KodFormularzaDekl != null))
            {
                this.Naglowek.KodFormularzaDekl.kodSystemowy = "VAT-7K (15)";
                this.Naglowek.KodFormularzaDekl.Value = TKodFormularzaVAT.VAT7K;
                this.Naglowek.WariantFormularzaDekl = 15;
                this.Naglowek.WariantFormularzaDeklSpecified = true;
            }

            return flg;
        }

        public override void Merge(JPKBase jpk)
        {
            if (!(jpk is JPK_V7K_v1)) throw new Exception("Nieprawidłowy typ pliku JPK do połączenia");
            Dolacz((JPK_V7x_v1)jpk);
        }

        private void sortuj()
        {
            int count = this.SprzedazWiersz.Length;
            do
            {
                for (int i = 0; i < count - 1; i++)
                {
                    if (this.SprzedazWiersz[i].DataWystawienia > this.SprzedazWiersz[i + 1].DataWystawienia)
                    {
                        JPKSprzedazWiersz tmp = this.SprzedazWiersz[i];
                        this.SprzedazWiersz[i] = this.SprzedazWiersz[i + 1];
                        this.SprzedazWiersz[i + 1] = tmp;
                    }
                }
                count--;
            }
            while (count > 1);

            count = this.ZakupWiersz.Length;
            do
            {
                for (int i = 0; i < count - 1; i++)
                {
                    if ((this.ZakupWiersz[i].DataWplywuSpecified) && (this.ZakupWiersz[i + 1].DataWplywuSpecified)
                        && (this.ZakupWiersz[i].DataWplywu > this.ZakupWiersz[i + 1].DataWplywu))
                    {
                        JPKZakupWiersz tmp = this.ZakupWiersz[i];
                        this.ZakupWiersz[i] = this.ZakupWiersz[i + 1];
                        this.ZakupWiersz[i + 1] = tmp;
                    }
                }
                count--;
            }
            while (count > 1);
        }

        private void numeruj()
        {
            int count = 1;
            foreach (JPKSprzedazWiersz s in this.SprzedazWiersz)
            {
                s.LpSprzedazy = count.ToString();
                count++;
            }
            count = 1;
            foreach (JPKZakupWiersz s in this.ZakupWiersz)
            {
                s.LpZakupu = count.ToString();
                count++;
            }
        }


    }


    /// <summary>
    /// JPK_VAT
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2020/03/06/9196/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://briletec.gov.pl/wzor/2020/03/06/9196/", ElementName="JPK", IsNullable=false)]
    public class JPK_V7M_v1 : pl.gov.briletec.JPK.JPK_V7x_v1
    {
        public static ShemaNamespaceInfo XSD { get { return _XSD; } }
        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2020/03/06/9196/", "pl.gov.briletec.XSD.JPK_V7M(1).xsd");

        public JPK_V7M_v1()
        {
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyUrzedowSkarbowych_v5_0E);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.KodyKrajow_v5_0E);
        }

        public override bool LoadData(DataSet data)
        {
            bool flg = base.LoadData(data);
            if (!flg) return flg;

            if ((this.Naglowek != null) && (this.Naglowek.KodFormularza != null))
            {
                this.Naglowek.KodFormularza.kodSystemowy = "JPK_V7M (1)";
            }
            if ((this.Naglowek != null) && (this.Naglowek.KodFormularzaDekl != null))
            {
                this.Naglowek.KodFormularzaDekl.kodSystemowy = "VAT-7 (21)";
                this.Naglowek.KodFormularzaDekl.Value = TKodFormularzaVAT.VAT7;
                this.Naglowek.WariantFormularzaDekl = 21;
                this.Naglowek.WariantFormularzaDeklSpecified = true;
            }

            return flg;
        }

        public override void Merge(JPKBase jpk)
        {
            if (!(jpk is JPK_V7M_v1)) throw new Exception("Nieprawidłowy typ pliku JPK do połączenia");
            Dolacz((JPK_V7x_v1)jpk);
            sortuj();
            numeruj();
        }

        private void sortuj()
        {
            int count = this.SprzedazWiersz != null ? this.SprzedazWiersz.Length : 0;
            do
            {
                for (int i = 0; i < count - 1; i++)
                {
                    if (this.SprzedazWiersz[i].DataWystawienia > this.SprzedazWiersz[i + 1].DataWystawienia)
                    {
                        JPKSprzedazWiersz tmp = this.SprzedazWiersz[i];
                        this.SprzedazWiersz[i] = this.SprzedazWiersz[i + 1];
                        this.SprzedazWiersz[i + 1] = tmp;
                    }
                }
                count--;
            }
            while (count > 1);

            count = this.ZakupWiersz != null ? this.ZakupWiersz.Length : 0;
            do
            {
                for (int i = 0; i < count - 1; i++)
                {
                    if ((this.ZakupWiersz[i].DataWplywuSpecified) && (this.ZakupWiersz[i+1].DataWplywuSpecified) 
                        && (this.ZakupWiersz[i].DataWplywu > this.ZakupWiersz[i+1].DataWplywu))
                    {
                        JPKZakupWiersz tmp = this.ZakupWiersz[i];
                        this.ZakupWiersz[i] = this.ZakupWiersz[i + 1];
                        this.ZakupWiersz[i + 1] = tmp;
                    }
                }
                count--;
            }
            while (count > 1);
        }

        private void numeruj()
        {
            int count = 1;
            if (this.SprzedazWiersz != null)
            foreach (JPKSprzedazWiersz s in this.SprzedazWiersz)
            {
                s.LpSprzedazy = count.ToString();
                count++;
            }
            count = 1;
            if (this.ZakupWiersz != null)
            foreach (JPKZakupWiersz s in this.ZakupWiersz)
            {
                s.LpZakupu = count.ToString();
                count++;
            }
        }


    }
}
