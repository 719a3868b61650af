/*
 * Sends a stored e-mail message over SMTP and records it as sent. PrepareToSend reads the server
 * settings and builds the client kept in _smtp. Send then loads one message row by id, builds the
 * message with an optional attachment from that row, sends it and, only when sending succeeded,
 * runs pMailDokWys in a transaction. GenerateZalacznik supplies attachment bytes by exporting a
 * printout to PDF.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Items
{
    /// <summary>
    /// Documents sent by e-mail (the messages of SytaVo.SQL.MailDok): the lists' menu item, the PDF
    /// attachment made from a printout, and the sending of a stored message over the SMTP server
    /// of the settings (Mail_serwer, Mail_port, Mail_ssl, Mail_user, Mail_haslo, Mail_adres),
    /// marked as sent by pMailDokWys.
    /// </summary>
    public class MailDok
    {
        /// <summary>
        /// Built by PrepareToSend and reused by every later Send, so PrepareToSend must run first.
        /// </summary>
        private SmtpClient _smtp;

        public static string ContextMenuText { get { return "Wyślij e-mailem"; } }
        public static Image ContextMenuImage { get { return Properties.Resources.Empty; } }

        public static byte[] GenerateZalacznik(Obiekt obiekt, long dokument_id, RaportBase wdr)
        {
            return wdr.ExportToPdf();
        }

        public void PrepareToSend(Form okno)
        {
            var p = App.Parametry.Sys;
            if (string.IsNullOrEmpty(p.Mail_serwer) || string.IsNullOrEmpty(p.Mail_adres))
                throw new InvalidOperationException("Nie ustawiono serwera poczty i adresu nadawcy w parametrach.");
            // Without Mail_user no credentials are set, so the client does not authenticate.
            _smtp = new SmtpClient(p.Mail_serwer, p.Mail_port) { EnableSsl = p.Mail_ssl };
            if (!string.IsNullOrEmpty(p.Mail_user))
                _smtp.Credentials = new NetworkCredential(p.Mail_user, p.Mail_haslo);
        }

        public bool Send(Form okno, long maildok_id)
        {
            try
            {
                DataRow r = SQL.MailDok.pMailDok_lst(App.SQLConnection, null, maildok_id, true, 0, null, null, PS_Usr.UsrId).Rows[0];
                using (MailMessage m = new MailMessage(App.Parametry.Sys.Mail_adres, r["email"].ToString(), r["temat"].ToString(), r["tresc"].ToString()))
                {
                    // A missing column or a DBNull value gives no attachment; the stream is
                    // released when the message is disposed together with its attachments.
                    if (r.Table.Columns.Contains("zalacznik") && r["zalacznik"] is byte[] zal)
                        m.Attachments.Add(new Attachment(new MemoryStream(zal), r["zalacznik_nazwa"].ToString()));
                    _smtp.Send(m);
                }
            }
            catch (Exception ex)
            {
                App.OnError(okno, "wysyłania wiadomości", ex);
                // Any failure while loading or sending stops here, including an id that returns no
                // row, so the message is not marked as sent.
                return false;
            }
            return FormListaSiatka.Wykonaj(okno, "zapisu danych", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.MailDok.pMailDokWys(App.SQLConnection, t, maildok_id, DateTime.Now, "", PS_Usr.Nazwa, ref blad, ref info));
        }
    }
}
