using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Items;


namespace SytaVo.DokSprFast
{
    public partial class frm_raport_dobowy_fast : FormList
    {
        #region Declaration
        private Okres _okres;
        #endregion

        #region General
        /// <summary>
        /// Form initialization
        /// </summary>
        public frm_raport_dobowy_fast()
        {
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && (!(ActiveControl is System.Windows.Forms.Button)))
                SelectNextControl(ActiveControl, true, true, true, true);
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }


        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            okres_load();
            dtg_lista_load(0);
            setLabelPosition();
            dtg_lista_CalculatePodsumowanie();

		}

        private void setLabelPosition()
        {
            if(dtg_lista.Rows.Count>0)
            {
                dtg_lista.Height = dtg_lista.ColumnHeadersHeight + Math.Min(dtg_lista.Rows.Count, 10) * dtg_lista.RowTemplate.Height + 2;
                Height += (dtg_lista.Bottom - (btn_paragon_fiskalizuj.Top-5));
                btn_paragon_fiskalizuj.Top = dtg_lista.Bottom+8;
                lbl_suma_all.Top = dtg_lista.Bottom;
                lbl_suma_selected.Top = lbl_suma_all.Bottom;
                btn_paragon_fiskalizuj.Enabled = true;
            }
            else
            {
                Height -= panel1.Height;
                btn_paragon_fiskalizuj.Enabled = false;
            }
        }

        private void okres_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                _okres = Okres.GetOkres(App.SQLConnection, null, App.OkresBierzacy.Okres_od.AddMonths(-1),false);

                btn_raport_miesieczny.Text += Environment.NewLine + _okres.Nazwa;
                btn_raport_miesieczny.Enabled = true;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania okresu", ex);
            }
        }
        private void dtg_lista_load(long dokspr_id)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable dt = SQL.DokSpr.pDokSpr_lst_fisk(App.SQLConnection, null, dokspr_id, DateTime.Today);

                DataColumn dc = new DataColumn();
                dc.ColumnName = "wybrany";
                dc.DataType = typeof(Boolean);
                dc.DefaultValue = true;
                dc.ReadOnly = false;
                dt.Columns.Add(dc);

                if(dokspr_id == 0)
                    dtg_lista.DataSource = dt;
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_dokspr_id, dokspr_id, dt, true);
                    setLabelPosition();
                    dtg_lista_CalculatePodsumowanie();
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void dtg_lista_CalculatePodsumowanie()
        {
            decimal suma_all = 0;
            decimal suma_selected = 0;

            foreach (DataGridViewRow dr in dtg_lista.Rows)
            {
                suma_all += (decimal)dr.Cells[dtg_lista_brutto.Index].Value;
                if((bool)dr.Cells[dtg_lista_wybrany.Index].Value)
                    suma_selected += (decimal)dr.Cells[dtg_lista_brutto.Index].Value;
            }

            lbl_suma_all.Text = suma_all.ToString("N2");
            lbl_suma_selected.Text = suma_selected.ToString("N2");
        }

        private void dtg_lista_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dtg_lista[dtg_lista_wybrany.Index, e.RowIndex].Value = !(bool)dtg_lista[dtg_lista_wybrany.Index, e.RowIndex].Value;
                dtg_lista_CalculatePodsumowanie();
            }
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dtg_lista.Rows[e.RowIndex].DefaultCellStyle.BackColor =
                    (bool)dtg_lista[dtg_lista_wybrany.Index, e.RowIndex].Value ?
                    Color.LightSalmon : dtg_lista.DefaultCellStyle.BackColor;

                dtg_lista.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor =
                    (bool)dtg_lista[dtg_lista_wybrany.Index, e.RowIndex].Value ?
                    Color.DarkSalmon : dtg_lista.DefaultCellStyle.SelectionBackColor;
            }
        }
        #endregion

        private void btn_paragon_fiskalizuj_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dtg_lista.Rows)
            {
                if ((bool)dr.Cells[dtg_lista_wybrany.Index].Value)
                {
                    SytaVo.Peryferia.DrukarkaFiskalnaOperacja o = new SytaVo.Peryferia.DrukarkaFiskalnaOperacja((long)dr.Cells[dtg_lista_dokspr_id.Index].Value);
                    o.OperacjaComplite += SytaVo.Items.Stanowisko.DrukarkaFiskalna.PragonComplite;
                    o.OperacjaComplite += o_OperacjaComplite;

                    SytaVo.Items.Stanowisko.DrukarkaFiskalna.WykonajOperacje(o);
                }
            }
        }

        void o_OperacjaComplite(object sender, EventArgs e)
        {
            SytaVo.Peryferia.DrukarkaFiskalnaOperacja o = sender as SytaVo.Peryferia.DrukarkaFiskalnaOperacja;
            if (o != null)
            {
                if (this.InvokeRequired)
                    Invoke(new MethodInvoker(() =>
                    {
                        dtg_lista_load(o.Dokspr_id);
                    }));
                else
                    dtg_lista_load(o.Dokspr_id);
            }
        }

        private void btn_raport_dobowy_Click(object sender, EventArgs e)
        {
            try
            {
                var operacja1 = new SytaVo.Peryferia.DrukarkaFiskalnaOperacja(SytaVo.Peryferia.DrukarkaFiskalnaOperacjaTyp.RaportDobowyFiskalny);
                operacja1.OperacjaComplite += (ss, ee) =>
                {
                    if (operacja1.Result is Exception)
                        App.OknoGlowne.Invoke(new MethodInvoker(() =>
                        {
                            App.OnError(App.OknoGlowne, "wydruku raportu dobowego", (Exception)operacja1.Result);
                        }));
                };

                SytaVo.Items.Stanowisko.DrukarkaFiskalna.WykonajOperacje(operacja1);
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "wydruku raportu dobowego", ex);
            }
        }

        private void btn_raport_miesieczny_Click(object sender, EventArgs e)
        {
            try
            {
                var operacja1 = new SytaVo.Peryferia.DrukarkaFiskalnaOperacja(SytaVo.Peryferia.DrukarkaFiskalnaOperacjaTyp.RaportMiesieczny, _okres.Okres_od, _okres.Okres_do);
                    operacja1.OperacjaComplite += (ss, ee) =>
                    {
                        if (operacja1.Result is Exception)
                            App.OknoGlowne.Invoke(new MethodInvoker(() =>
                            {
                                App.OnError(App.OknoGlowne, "wydruku raportu miesięcznego", (Exception)operacja1.Result);
                            }));
                    };

                    SytaVo.Items.Stanowisko.DrukarkaFiskalna.WykonajOperacje(operacja1);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "wydruku raportu miesięcznego", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
