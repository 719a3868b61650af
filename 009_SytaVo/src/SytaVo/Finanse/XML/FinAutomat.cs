/*
 * Holds an automat definition with its positions and variables, and reads or writes it as one XML
 * file through XmlSerializer. The root element is FinAutomat, and the Order values fix the
 * sequence of its ten top-level members. Every Poz and Zmn item is written as a repeated Pozycja
 * or Zmienna element directly under the root, after Data_ins. The nested classes have no XML
 * attributes, so their properties map to elements of the same names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace SytaVo.Finanse.XML
{
  public class FinAutomat
  {
    [XmlElement("Automat_id", Order = 1)]
    public long Automat_id { get; set; }

    [XmlElement("Nazwa", Order = 2)]
    public string Nazwa { get; set; }

    [XmlElement("Czy_dowod", Order = 3)]
    public bool Czy_dowod { get; set; }

    [XmlElement("Czy_pozycja", Order = 4)]
    public bool Czy_pozycja { get; set; }

    [XmlElement("Aktywny", Order = 5)]
    public bool Aktywny { get; set; }

    [XmlElement("Sort", Order = 6)]
    public short Sort { get; set; }

    [XmlElement("Usr_ins", Order = 7)]
    public string Usr_ins { get; set; }

    [XmlElement("Data_ins", Order = 8)]
    public DateTime Data_ins { get; set; }

    [XmlElement("Pozycja", Order = 9)]
    public List<FinAutomat.Poz> Pozycje;

    [XmlElement("Zmienna", Order = 10)]
    public List<FinAutomat.Zmn> Zmienne;

    /// <summary>
    /// Because the lists start empty, a new object, or one read from XML without Pozycja or Zmienna
    /// elements, has empty lists rather than null.
    /// </summary>
    public FinAutomat()
    {
      this.Pozycje = new List<FinAutomat.Poz>();
      this.Zmienne = new List<FinAutomat.Zmn>();
    }

    public static FinAutomat ReadXML(string filename)
    {
      using (XmlTextReader xmlTextReader = new XmlTextReader(filename))
      {
        // With no resolver, external DTDs and entities named in the file are not fetched.
        xmlTextReader.XmlResolver = null;
        // Deserialize throws InvalidOperationException when the XML does not match this type, for
        // example when it has a different root element.
        return (FinAutomat) new XmlSerializer(typeof (FinAutomat)).Deserialize(xmlTextReader);
      }
    }

    public void WriteXML(string filename)
    {
      // The delete comes first because FileMode.CreateNew throws when the file exists; the using
      // block then closes the stream after serializing.
      if (File.Exists(filename))
        File.Delete(filename);
      using (Stream stream = File.Open(filename, FileMode.CreateNew))
        new XmlSerializer(typeof (FinAutomat)).Serialize(stream, this);
    }

    public class Poz
    {
      public long Automat_poz_id { get; set; }

      public long Automat_id { get; set; }

      public string Konto_WN { get; set; }

      public long Konto_wn_id { get; set; }

      public string Konto_MA { get; set; }

      public long Konto_ma_id { get; set; }

      public string Opis { get; set; }

      public string Wyrazenie { get; set; }

      public decimal Wartosc { get; set; }

      public string Zmienna { get; set; }

      public bool Czy_iteracja { get; set; }

      public bool Czy_dwustr { get; set; }

      public bool Czy_reszta { get; set; }

      public bool Blad { get; set; }

      public string Blad_info { get; set; }
    }

    public class Zmn
    {
      public long Automat_zmn_id { get; set; }

      public long Automat_id { get; set; }

      public string Zmienna { get; set; }

      public bool Strona { get; set; }

      public long Funkcja_id { get; set; }

      public string Konto { get; set; }

      public bool Czy_add_bo { get; set; }

      public bool Czy_robocze { get; set; }

      public bool Czy_iteracja { get; set; }

      public long Konto0_id { get; set; }

      public long Konto1_id { get; set; }

      public long Konto2_id { get; set; }

      public long Konto3_id { get; set; }

      public long Konto4_id { get; set; }

      public long Konto5_id { get; set; }

      public long Konto6_id { get; set; }

      public long Konto7_id { get; set; }

      public long Konto8_id { get; set; }

      public long Konto9_id { get; set; }
    }
  }
}
