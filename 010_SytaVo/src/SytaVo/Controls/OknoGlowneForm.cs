using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// Base of the main window: an MDI container that places and shows the program's windows.
    /// The main window overrides the placement to leave room for its menus.
    /// </summary>
    public class SupportedFormEventArgs : EventArgs
    {
        /// <summary>The record to open.</summary>
        public long Doknag_id { get; set; }
        /// <summary>The window that asks, or null.</summary>
        public BaseForm BaseForm { get; set; }
    }

    /// <summary>
    /// Opens the window of one kind of record; returns it, or null for a report shown on its own.
    /// </summary>
    public delegate Form SupportedFormEventHandler(object sender, SupportedFormEventArgs e);

    public partial class OknoGlowneForm : Form
    {
        private readonly Dictionary<SytaVo.SQL.Obiekt, SupportedFormEventHandler> _editForms = new Dictionary<SytaVo.SQL.Obiekt, SupportedFormEventHandler>();
        private readonly Dictionary<SytaVo.SQL.Obiekt, SupportedFormEventHandler> _previewForms = new Dictionary<SytaVo.SQL.Obiekt, SupportedFormEventHandler>();

        public enum ShowMdiChildFormTryb
        {
            /// <summary>An open window of the same type stays open.</summary>
            LeaveOld,
            /// <summary>An open window of the same type is closed first.</summary>
            CloseOld
        }

        public OknoGlowneForm()
        {
            IsMdiContainer = true;
        }

        /// <summary>
        /// Where a child window opens when no position is asked for.
        /// </summary>
        public virtual Point DefaultMdiFormLocation
        {
            get { return new Point(10, 10); }
        }

        /// <summary>
        /// Closes the window at once, without asking; the main window first ends its own work.
        /// </summary>
        public virtual void CloseImediality()
        {
            Close();
        }

        /// <summary>
        /// Makes form a child window at the given point of the client area; an empty point leaves
        /// the form where it is.
        /// </summary>
        public virtual void UstawForme(Form form, Point punkt)
        {
            form.StartPosition = FormStartPosition.Manual;
            if (form.TopLevel)
                form.MdiParent = this;
            if (!punkt.IsEmpty)
                form.Location = punkt;
        }

        /// <summary>
        /// Centres form over form_center.
        /// </summary>
        public virtual void UstawForme(Form form, Form form_center)
        {
            Point punkt = form_center == null || form_center == this
                ? DefaultMdiFormLocation
                : form_center.PointToScreen(Point.Empty);
            punkt.X += Math.Max(((form_center ?? this).Width - form.Width) / 2, 0);
            UstawForme(form, punkt);
        }

        /// <summary>
        /// The size of the area that child windows can use.
        /// </summary>
        public virtual Size GetMdiChildMaxSize()
        {
            foreach (Control c in Controls)
                if (c is MdiClient)
                    return c.ClientSize;
            return ClientSize;
        }

        /// <summary>
        /// The contractor picker, which the main window supplies.
        /// </summary>
        public virtual Form CreateFormWyborKontrahenta(long kontrahent_id, string filtr)
        {
            return null;
        }

        /// <summary>
        /// The printouts assigned to a document kind; the main window keeps one such list open.
        /// </summary>
        public virtual Form ShowWdrDokObiektLista(SQL.Obiekt obiekt, long rodzaj_id, eBiznesRaport.TypEnum typ)
        {
            return ShowMdiChildForm(new WdrDok.frm_wdrdokobiekt_lista(obiekt, rodzaj_id, typ));
        }

        public T ShowMdiChildForm<T>(T form, Form parent = null, ShowMdiChildFormTryb tryb = ShowMdiChildFormTryb.LeaveOld) where T : Form
        {
            CloseOld(form, tryb);
            if (parent != null)
                UstawForme(form, parent);
            else
                UstawForme(form, Point.Empty);
            form.Show();
            return form;
        }

        public T ShowMdiChildForm<T>(T form, Point location, ShowMdiChildFormTryb tryb = ShowMdiChildFormTryb.LeaveOld) where T : Form
        {
            CloseOld(form, tryb);
            UstawForme(form, location);
            form.Show();
            return form;
        }

        private void CloseOld(Form form, ShowMdiChildFormTryb tryb)
        {
            if (tryb != ShowMdiChildFormTryb.CloseOld)
                return;
            foreach (Form f in MdiChildren)
                if (f != form && f.GetType() == form.GetType())
                    f.Close();
        }

        #region windows of the kinds of records

        /// <summary>
        /// Registers the window that edits records of the kind obiekt; a later one replaces it.
        /// </summary>
        public void AddSupportedEditFormsHandler(SytaVo.SQL.Obiekt obiekt, SupportedFormEventHandler handler)
        {
            _editForms[obiekt] = handler;
        }

        public void AddSupportedPreviewFormsHandler(SytaVo.SQL.Obiekt obiekt, SupportedFormEventHandler handler)
        {
            _previewForms[obiekt] = handler;
        }

        public bool IsSupportedEditForm(SytaVo.SQL.Obiekt obiekt)
        {
            return _editForms.ContainsKey(obiekt);
        }

        public bool IsSupportedPreviewForm(SytaVo.SQL.Obiekt obiekt)
        {
            return _previewForms.ContainsKey(obiekt);
        }

        public Form ShowSupportedEditForm(SytaVo.SQL.Obiekt obiekt, long id)
        {
            return ShowSupportedEditForm(null, obiekt, id);
        }

        /// <summary>
        /// Opens record id of the kind obiekt for editing; null when no window edits that kind.
        /// </summary>
        public Form ShowSupportedEditForm(BaseForm form, SytaVo.SQL.Obiekt obiekt, long id)
        {
            return ShowSupportedForm(_editForms, form, obiekt, id);
        }

        public Form ShowSupportedPreviewForm(SytaVo.SQL.Obiekt obiekt, long id)
        {
            return ShowSupportedPreviewForm(null, obiekt, id);
        }

        public Form ShowSupportedPreviewForm(BaseForm form, SytaVo.SQL.Obiekt obiekt, long id)
        {
            return ShowSupportedForm(_previewForms, form, obiekt, id);
        }

        private Form ShowSupportedForm(Dictionary<SytaVo.SQL.Obiekt, SupportedFormEventHandler> handlers, BaseForm form, SytaVo.SQL.Obiekt obiekt, long id)
        {
            SupportedFormEventHandler handler;
            if (!handlers.TryGetValue(obiekt, out handler))
                return null;
            return handler(this, new SupportedFormEventArgs { Doknag_id = id, BaseForm = form });
        }

        #endregion

        /// <summary>
        /// Loads the program again for the user who has just logged on.
        /// </summary>
        public virtual void ReloadApp()
        {
        }

        /// <summary>
        /// The first open child window of exactly this type, or null.
        /// </summary>
        public Form GetMdiChild(Type typ)
        {
            foreach (Form f in MdiChildren)
                if (f.GetType() == typ && !f.IsDisposed)
                    return f;
            return null;
        }

        /// <summary>
        /// Shows the wait window with the message; mdi places it among the child windows,
        /// otherwise it is owned by the main window. The caller disposes it.
        /// </summary>
        public frm_wait Show_frm_wait(string napis, bool mdi)
        {
            frm_wait okno = new frm_wait(napis);
            if (mdi)
            {
                UstawForme(okno, Point.Empty);
                okno.Show();
            }
            else
                okno.Show(this);
            okno.Refresh();
            return okno;
        }

        /// <summary>
        /// Shows the report (a report definition over the data) as a PDF in the system's viewer.
        /// </summary>
        public void Show_frm_raport(IEnumerable<DataSet> dane, string raport, string nazwa, bool resource, string[] subraporty)
        {
            byte[] pdf = IReports.IReport.ExportToPDF(dane, raport, nazwa, resource, subraporty);
            string plik = Path.Combine(Path.GetTempPath(), (string.IsNullOrEmpty(nazwa) ? "raport" : nazwa) + "_" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(plik, pdf);
            Process.Start(plik);
        }

        /// <summary>
        /// As above, for one data set; opis, when given, is the window's title (the report's name).
        /// </summary>
        public void Show_frm_raport(string opis, DataSet dane, string raport, string nazwa, bool resource, string[] subraporty, Form okno)
        {
            Show_frm_raport(new[] { dane }, raport, string.IsNullOrEmpty(opis) ? nazwa : opis, resource, subraporty);
        }

        public T GetMdiChild<T>() where T : Form
        {
            return (T)GetMdiChild(typeof(T));
        }
    }
}
