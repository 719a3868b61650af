using SytaVo.Classes;
using SytaVo.SQL.Typy;
using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.Serialization.Advanced;

namespace pl.gov.mf.uslugiBiznesowe
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum TKodWeryfikacjiVAT
    {

        /// <remarks/>
        N,

        /// <remarks/>
        C,

        /// <remarks/>
        Z,

        /// <remarks/>
        I,

        /// <remarks/>
        D,

        /// <remarks/>
        X,
    }

}
