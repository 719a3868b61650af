/*
 * Encodes one receipt line for an ELZAB printer as a fixed 51-byte binary command and sends it
 * through the inherited sendData. It then reads the printer status to detect a blocked item or a
 * cancelled receipt. Timeouts go to ThrowProtokolException. Every other exception, including the
 * ones thrown here, goes to CheckStatusAfterException.
 */
using System;
using System.Text;
using System.Net.Sockets;
using PrintClient.Receipt;

namespace PrintClient
{
    class ELZABIGEN : ELZAB, IPrinterProtokol
    {
        public ELZABIGEN(ProtocolPort connection)
            : base(connection)
        {
        }

        public override void paragon_dodaj_pozycje(FiscalEntry pozycja, int nr)
        {
            try
            {


                int i = 0;
                int podziel = 0;
                int ilosc = 2;

                String tmp_nazwa = pozycja.Nazwa;

                // Finds how many decimal digits the quantity needs, with a minimum of two.
                // Counting down from 10^-10, the first power that does not divide Ilosc evenly
                // gives i2 + 1. Example: 1.234 first fails at i2 = 2, so ilosc is 3; 1.5 never
                // fails and keeps 2.
                for (int i2 = 10; i2 > 0; i2--)
                {
                    if (pozycja.Ilosc % (decimal)Math.Pow(10, -(i2)) != 0)
                    {
                        ilosc = i2 + 1;
                        break;
                    }
                }

                podziel = (int)Math.Pow(10, ilosc);


                podziel = (int)(pozycja.Ilosc * podziel);

                // The name field is always 28 characters: longer names are cut and shorter ones
                // padded with spaces.
                if (tmp_nazwa.Length > 28)
                {
                    tmp_nazwa = tmp_nazwa.Substring(0, 28);
                }
                else if (tmp_nazwa.Length < 28)
                {
                    tmp_nazwa = tmp_nazwa.PadRight(28);
                }

                byte[] data_text1 = Encoder.GetBytes(tmp_nazwa);
                // The quantity is sent as a 4-byte integer scaled by 10^ilosc, e.g. 1.5 with ilosc
                // 2 becomes 150. The digit count follows later as the character '0' + ilosc.
                byte[] data_text2 = BitConverter.GetBytes((int)(pozycja.Ilosc * (decimal)Math.Pow(10, ilosc)));
                byte[] data_text3 = Encoder.GetBytes("Szt.".PadLeft(4));
                byte[] PTU = Encoder.GetBytes(pozycja.PTU.Trim());
                // Prices are sent in hundredths, truncated by the int cast: 12.345 becomes 1234.
                byte[] cena_jednostkowa = BitConverter.GetBytes((int)(pozycja.CenaPoRabacie * 100));
                byte[] lacznie = BitConverter.GetBytes((int)(pozycja.BruttoPoRabacie * 100));


                // With one byte per character the fields fill the buffer exactly: 3 header, 28
                // name, 1 discount flag, 4 quantity, 1 digit count, 4 unit label, 4 unit price, 1
                // ESC, 1 VAT code and 4 total.
                byte[] message_tmp = new byte[51];

                message_tmp[i++] = 0x1B;
                message_tmp[i++] = (byte)0x06;
                message_tmp[i++] = (byte)0x20;

                for (int j = 0; j < data_text1.Length; j++)
                {
                    message_tmp[i++] = data_text1[j];
                }

                message_tmp[i++] = pozycja.Rabat != null && pozycja.Rabat.Kind != PrintClient.Receipt.DiscountKind.None ? (byte)0x31 : (byte)0x30;

                for (int j = 0; j < data_text2.Length; j++)
                {
                    message_tmp[i++] = data_text2[j];
                }

                message_tmp[i++] = (byte)(0x30 + ilosc);

                for (int j = 0; j < data_text3.Length; j++)
                {
                    message_tmp[i++] = data_text3[j];
                }

                for (int j = 0; j < cena_jednostkowa.Length; j++)
                {
                    message_tmp[i++] = cena_jednostkowa[j];
                }

                message_tmp[i++] = (byte)0x1B;

                // Only uppercase A to G are accepted, and the codes are not alphabetical: G maps
                // to '5', while E and F map to '6' and '7'.
                switch (pozycja.PTU[0])
                {
                    case (char)'A': message_tmp[i++] = 0x31;
                        break;

                    case (char)'B': message_tmp[i++] = (byte)0x32;
                        break;

                    case (char)'C': message_tmp[i++] = (byte)0x33;
                        break;

                    case (char)'D': message_tmp[i++] = (byte)0x34;
                        break;

                    case (char)'G': message_tmp[i++] = (byte)0x35;
                        break;

                    case (char)'E': message_tmp[i++] = (byte)0x36;
                        break;

                    case (char)'F': message_tmp[i++] = (byte)0x37;
                        break;

                    default: throw new ProtokolKomunikacyjny.ProtokolException("Niepoprawna stawka VAT '" + pozycja.PTU + "'");
                }

                for (int j = 0; j < lacznie.Length; j++)
                {
                    message_tmp[i++] = lacznie[j];
                }

                // A blocked item is tested before a cancelled receipt, so the first matching
                // status bit decides the message.
                sendData(message_tmp);
                Status stat = getStatus();

                if (((ushort)stat & (ushort)Status.TowarBlocked) > 0)
                {
                    throw new ProtokolKomunikacyjny.ProtokolException("Towar " + pozycja.Nazwa + " jest zablokowany !");
                }
                else if (((ushort)stat & (ushort)Status.DokumentCancel) > 0)
                {
                    throw new ProtokolKomunikacyjny.ProtokolException("Drukarka unieważniła paragon !");
                }
            }
            catch (TimeoutException)
            {
                ThrowProtokolException(244);
            }
            catch (Exception ex)
            {
                CheckStatusAfterException(ex);
            }
        }       

    }
}
