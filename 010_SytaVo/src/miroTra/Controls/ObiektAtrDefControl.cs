/*
 * A group box that shows one attribute definition, with its name as the caption, above a stacked
 * list of position controls. Data comes from the constructor or from LoadSqlData, which reads the
 * definition and its positions from the database and passes each position through AddAtr; that
 * method grows the box and the table layout one row at a time. Changes on the Dane object and any
 * invalidation lead to LayoutRefresh, which keeps the caption and the add button in step with the
 * data. Entering, adding or removing a position updates CurrentPrm and raises CurrentPrmChanged,
 * while the add and delete buttons only raise events for the host form.
 */
using SytaVo.SQL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace miroTra.Controls
{
    public partial class ObiektAtrDefControl : GroupBox
    {
        #region Dane formularza 
        /// <summary>
        /// Klasa parametru
        /// </summary>
        public class ObiektAtrDefClass : SytaVo.SQL.ObiektAtrDef
        {
            #region Pola
            #endregion


            #region Propercje
            /// <summary>
            /// id grupy atrybutów
            /// </summary>
            [DefaultValue(0)]
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            public long ObiektAtrGrp_id
            {
                // PropertyChanged is raised only when the value really changes, so assigning the
                // same group id again does not notify listeners.
                get => _obiektAtrGrp_id; set
                {
                    if (_obiektAtrGrp_id != value)
                    {
                        _obiektAtrGrp_id = value;
                        OnPropertyChanged(nameof(ObiektAtrGrp_id));
                    }
                }
            }
            long _obiektAtrGrp_id;
            #endregion

            #region Konstruktory
            public ObiektAtrDefClass(long obiektatr_id, long obiekt_id, string nazwa, bool czy_obiekt_poz, bool czy_powielac, bool czy_aktywny, short sort) : base(obiektatr_id, obiekt_id, nazwa, czy_obiekt_poz, czy_powielac, czy_aktywny, sort)
            {
            }

            /// <summary>
            /// Copy constructor that wraps a plain definition read from SQL, field by field; the
            /// group id starts at its default of 0.
            /// </summary>
            public ObiektAtrDefClass(SytaVo.SQL.ObiektAtrDef def) : this(def.Obiektatr_id, def.Obiekt_id, def.Nazwa, def.Czy_obiekt_poz, def.Czy_powielac, def.Czy_aktywny, def.Sort)
            {
            }
            #endregion

            #region Metody

            #endregion
        }
        #endregion

        #region Pola
        ObiektAtrDefClass _dane;
        ObiektAtrDefPozControl _currentPrm;
        private Button btn_add;
        private Button btn_dell;
        #endregion

        #region Propercje
        /// <summary>
        /// Dane klasy
        /// </summary>
        public ObiektAtrDefClass Dane
        {
            get => _dane; private set
            {
                // The old object is unsubscribed first, so a replaced definition no longer
                // refreshes this box when it changes.
                if (_dane != null)
                {                   
                    _dane.PropertyChanged -= _dane_PropertyChanged;                        
                }

                _dane = value;
                _dane.PropertyChanged += _dane_PropertyChanged;
                LayoutRefresh();
            }
        }

        private void _dane_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two properties are handled because LayoutRefresh reads only Nazwa and
            // Czy_powielac.
            if (e.PropertyName == "Nazwa" ||
                e.PropertyName == "Czy_powielac")
            {
                LayoutRefresh();
            }          
        }

        public event EventHandler AddNewClick;
        public event EventHandler DellButtonClick;

        /// <summary>
        /// Widoczność przycisku usuń
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool BtnDellVisible
        {
            // Passes straight through to the button's Visible; the designer starts it hidden, so
            // the host must enable it.
            get => btn_dell.Visible; set => btn_dell.Visible = value;
        }


        /// <summary>
        /// List wszystkich kontrolek
        /// </summary>
        public List<ObiektAtrDefPozControl> Attributes { get; private set; }
        #endregion
        #region Konstruktory
        public ObiektAtrDefControl() : this(null)
        {
        }

        /// <summary>
        /// Guard that keeps LayoutRefresh from being entered again from OnInvalidated while it is
        /// changing Text.
        /// </summary>
        bool doInvalidation = true;

        public ObiektAtrDefControl(ObiektAtrDefClass dane)
        {
            InitializeComponent();

            // A null argument is replaced with an empty, active definition, so the Dane setter
            // always gets an object to subscribe to.
            if (dane == null)
            {
                dane = new ObiektAtrDefClass(0, 0, "", false, false, true, 0);
            }

            Dane = dane;
            
            // Dane is assigned before this list exists, which works because LayoutRefresh does not
            // touch Attributes.
            Attributes = new List<ObiektAtrDefPozControl>();
            LayoutRefresh();        
        }

        private void LayoutRefresh()
        {
            // The previous flag is saved and restored rather than set to true, so a refresh nested
            // inside another one leaves the outer state unchanged.
            var d = doInvalidation;
            doInvalidation = false;

            btn_add.Visible = Dane.Czy_powielac;
            // Setting Text can invalidate the control; with the flag cleared, OnInvalidated does
            // not call back into this method.
            Text = Dane.Nazwa;

            doInvalidation = d;
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            if (doInvalidation)
            {
                LayoutRefresh();
            }

            base.OnInvalidated(e);
        }

        /// <summary>
        /// Pobiera dane z formularza z bazy
        /// </summary>
        public void LoadSqlData(Form okno, long obiektatr_id)
        {
            try
            {

                okno.Cursor = Cursors.WaitCursor;

                // Each row read replaces Dane, so if several rows come back, the last one is kept.
                foreach (var item in ObiektAtrDef.Parse(ObiektAtrDef.pObiektAtrDef_lst(SytaVo.App.SQLConnection, null, 0, obiektatr_id).CreateDataReader()))
                {
                    Dane = new ObiektAtrDefClass(item);
                }

                if (Dane != null)
                {
                    // Positions are added on top of any already shown, through AddAtr, so each one
                    // grows the box and gets a layout row.
                    foreach (var item in ObiektAtrDefPoz.Parse(ObiektAtrDef.pObiektAtrDef_lst_poz(SytaVo.App.SQLConnection, null, 0, obiektatr_id).CreateDataReader()))
                    {
                        AddAtr(item);
                    }
                }

                okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is restored on the error path as well, so a failed load does not
                // leave the window busy.
                okno.Cursor = Cursors.Default;
                SytaVo.App.OnError(okno, "pobierania danych", ex);
            }
        }

        public ObiektAtrDefPozControl AddAtr(SytaVo.SQL.ObiektAtrDefPoz sql_obj)
        {
            ObiektAtrDefPozControl nowy_element = null;
            if (sql_obj != null)
            {
                nowy_element = new ObiektAtrDefPozControl(new miroTra.Classes.ObiektAtrDefPozClass(sql_obj));
            }
            else
            {
                nowy_element = new ObiektAtrDefPozControl();
            }
            // AddAtr works for a loaded row or, when sql_obj is null, for a blank position; a
            // blank one also becomes the current position.
            nowy_element.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            nowy_element.Enter += c_Enter;
            // The tab order follows the order of addition: before the first add, Controls.Count is
            // 0, so the first position gets 0, the second 1, and so on.
            nowy_element.TabIndex = tlp_main.Controls.Count;
            // The box grows by the full outer height of the element; for example, a height of 23
            // and Margin.Vertical of 6 add 29 pixels.
            Height = Height + (nowy_element.Height + nowy_element.Margin.Vertical);

            // Row styles are topped up until there is one for every control, including the one
            // about to be added; the designer's single row covers the first add, and the second
            // add creates one new 23-pixel-style row sized to the element.
            while (tlp_main.RowStyles.Count < tlp_main.Controls.Count + 1)
            {
                tlp_main.RowStyles.Add(new RowStyle(SizeType.Absolute, nowy_element.Height));
            }

            Attributes.Add(nowy_element);

            tlp_main.Controls.Add(nowy_element);
            
            // Only a new blank position takes the selection; positions loaded from the database
            // are left unselected.
            if (sql_obj == null)
            {
                selectedParametrChange(nowy_element);
            }
            else
            {
                reloadComboPrmDataSource(nowy_element);                
            }



            return nowy_element;
        }


        public void RemoveAtr(ObiektAtrDefPozControl atr)
        {
            // This reverses the height that AddAtr added; the control is disposed after it has
            // been taken out of both lists.
            Height = Height - (atr.Height + atr.Margin.Vertical);
            Attributes.Remove(atr);
            tlp_main.Controls.Remove(atr);
            atr.Dispose();
            // After a removal, no position is current, and listeners are told through
            // CurrentPrmChanged.
            selectedParametrChange(null);
        }

        public event EventHandler CurrentPrmChanged;

        /// <summary>
        /// aktualnie zaznaczony parametr
        /// </summary>
        public ObiektAtrDefPozControl CurrentPrm
        {
            // Read-only; it changes only through selectedParametrChange.
            get => _currentPrm;
           
        }
        #endregion

        #region Metody
        void c_Enter(object sender, EventArgs e)
        {
            // Focus moving into any position makes that position the current one.
            selectedParametrChange((sender as ObiektAtrDefPozControl));
        }

        /// <summary>
        /// Wykonanie zapytania z formatu parametru typu combo
        /// </summary>
        void reloadComboPrmDataSource(ObiektAtrDefPozControl prm)
        {
            // Only kinds above 100 that are not text, date or checkbox kinds are treated
            // as combo kinds. For those, Format is run as the SQL text.
            if (prm.Dane.Rodzaj_id > 100 &&
                prm.Dane.Rodzaj_id != (long)SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Tekst &&
                prm.Dane.Rodzaj_id != (long)SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Data &&
                prm.Dane.Rodzaj_id != (long)SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Logiczna)
            {
                try
                {
                    var dt = new System.Data.DataTable();
                    using (var cmd = SytaVo.App.SQLConnection.CreateCommand())
                    {
                        // The definition's Format text is run as the command against the shared
                        // application connection.
                        cmd.CommandText = prm.Dane.Format;
                        using (var adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                        {
                            adapter.Fill(dt);
                        }
                    }
                }
                catch { }
            }

        }

        void selectedParametrChange(ObiektAtrDefPozControl prm)
        {
            _currentPrm = prm;
            // The event is raised on every call, even when the same position is selected again or
            // the selection is set to null.
            if (CurrentPrmChanged != null)
            {
                CurrentPrmChanged(this, EventArgs.Empty);
            }
        }

        protected void OnAddNew(EventArgs e)
        {
            if (AddNewClick != null)
            {
                AddNewClick(this, e);
            }
        }

        protected void OnDellButtonClick(EventArgs e)
        {
            if (DellButtonClick != null)
            {
                DellButtonClick(this, e);
            }
        }


        private void btn_add_Click(object sender, EventArgs e)
        {
            // The click does not add a position itself; subscribers to AddNewClick are expected to
            // call AddAtr.
            OnAddNew(e);
        }

        private void btn_dell_Click(object sender, EventArgs e)
        {
            // The same applies to deleting: the host handles DellButtonClick and decides what to
            // remove, for example through RemoveAtr.
            OnDellButtonClick(e);
        }


        #endregion
    }
}
