using System.Collections.Generic;
using PrintClient.Receipt;

namespace PrintClient
{
    class NovitusOnLine : Novitus_delio
    {
        

        public override bool SupportTcpConnection
        {
            get { return true; }
        }

        public NovitusOnLine(ProtocolPort connection)
            : base(connection)
        {
        }

        public override void faktura_otworz(Dokument faktura)
        {               

            // Only non-empty Name2 and Info are added. Their count is sent in the header, so it
            // must match the rows written below.
            List<string> nazwy_nabywcy = new List<string>();

            if (faktura.DaneNabywcy != null)
            {
                if (!string.IsNullOrEmpty(faktura.DaneNabywcy.Name2))
                    nazwy_nabywcy.Add(faktura.DaneNabywcy.Name2);
                if (!string.IsNullOrEmpty(faktura.DaneNabywcy.Info))
                    nazwy_nabywcy.Add(faktura.DaneNabywcy.Info);
            }

                    // The numeric header fields are separated by ';' and closed by '$'. Each text
                    // field after that ends with CR, even when empty. With no extra buyer rows, no
                    // line is emitted for them. Name1 becomes empty when there is no buyer
                    // data. The payment name falls back to the FormaPlatnosci enum name.
                    ExecuteCommand(faktura.Pozycje.Count.ToString() + ";" +    // Liczba rabatow/darow/pozycji opisowych na fakturze
                            nazwy_nabywcy.Count.ToString() + ";" +   // Liczba dodatkowych wierszy informacyjnych
                            "1" + ";" +   // Znacznk wyroznienia oryginalu, 1=oryginal, 0=kopia
                            "1" + ";" +   // Rodzaj nabywcy: 0=firma, 1=osoba prywatna, 2=inny
                            "0" + ";" +   // Typ języka: 0=pol, 1=ang, 2=niem
                            " " + ";" +   // Rodzaj formularza na FB: 1=wayb., 2=li, 3=rozch., 4=przyj., 5=oplata
                            "0" + ";" +   // Typ wydruku faktur:0=normalny, 1=#nb+,2=B2, 3=B5
                            " " + ";" +   // Człon "Data sprzedazy" (handler z dlls new ecr 2.46)             		
                            " " + ";" +
                            "0" + ";" +   // Procentowa wartosc rabaty w całej sprzedaży (default-0)
                            "0" + "$" +   // Kwotowa wartość rabatu w całej sprzedaży
                            "h" + faktura.DokumenSymbol + "\x0D" +     // Symbol dokumenty                            
                            (nazwy_nabywcy.Count > 0 ? string.Join("\x0D", nazwy_nabywcy.ToArray()) + "\x0D" : "") +     // Dodatkowe wiersze z nazwami nabywcy 
                            ((faktura.DaneNabywcy != null && faktura.DaneNabywcy.Identifier != null) ? faktura.DaneNabywcy.Identifier.Identifier : "") + "\x0D" +     // Numer NIP odbiorcy                       
                            faktura.TerminPlatnosci + "\x0D" +   // Termin platnosci
                            (string.IsNullOrEmpty(faktura.NazwaFormyPlatnosci) ? faktura.FormaPlatnosci.ToString() : faktura.NazwaFormyPlatnosci) + "\x0D" + // Sposob platnosci 
                            "\x0D" +     // Dane z faktury korygowanej linia 1
                            "\x0D" +     // j.w. - lina 2
                            "#" + faktura.NumerSystemowy + "\x0D" +      // Numer faktury
                            (faktura.DaneNabywcy != null ? faktura.DaneNabywcy.Name1 : "") + "\x0D" );       // nazwa pierwszej linii nabywcy                   
        }
    }
}
