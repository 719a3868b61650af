/*
 * Fills the report's data set from a DataTable or a list of close-info items, stamps every row
 * with the title, then calls the base PrepareRaport. The base step runs only after the rows are
 * filled, and not at all if filling throws.
 */
using SytaVo.Controls;
using miroTra;
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SytaVo.Items.Forms;

public class WdrDokCloseInfo : SytaVo.Controls.RaportBase
{
    private ds_dok_close_info _dataSet;
    private string _tytul;
    private object _dataSource;

    public override string Nazwa => _tytul;
    public override string Wersja => "0";
    public override string Raport => this.GetType().Namespace + ".rap_dok_close_info.rdlc";
    /// <summary>
    /// The setter ignores any data set that is not ds_dok_close_info and keeps the current one.
    /// </summary>
    public override System.Data.DataSet DataSet { get => _dataSet; set { if (value is ds_dok_close_info dataSet) _dataSet = dataSet; } }


    public WdrDokCloseInfo(Form okno, string tytul, object dataSource) : base(okno)
    {
        _dataSet = new ds_dok_close_info();
        _tytul = tytul;
        _dataSource = dataSource;
    }

    public override void PrepareRaport()
    {
        try
        {
            _okno.Cursor = Cursors.WaitCursor;
            // A source of any other type adds no rows.
            if (_dataSource is DataTable sourceTable)
            {
                // Source columns that DataTable1 lacks are dropped; with preserveChanges false,
                // incoming values overwrite matching rows.
                _dataSet.DataTable1.Merge(sourceTable, false, MissingSchemaAction.Ignore);
            }
            else if (_dataSource is List<frm_dok_close_info.IDokCloseInfoItem> sourceList)
            {
                foreach (var item in sourceList)
                {
                    ds_dok_close_info.DataTable1Row row = _dataSet.DataTable1.NewDataTable1Row();
                    row.czy_blad = item.CzyBlad;
                    row.symbol = item.Symbol;
                    row.opis = item.Opis;
                    _dataSet.DataTable1.Rows.Add(row);
                }
            }

            // The title is stamped after filling, so rows from both source kinds carry it.
            foreach (ds_dok_close_info.DataTable1Row item in _dataSet.DataTable1)
            {
                item.SetField(_dataSet.DataTable1.tytulColumn, _tytul);
            }
            _okno.Cursor = Cursors.Default;
        }
        catch (Exception ex)
        {
            // The cursor is restored here too, and the return skips base.PrepareRaport once the
            // error is reported.
            _okno.Cursor = Cursors.Default;
            App.OnError(_okno, "generowania raportu", ex);
            return;
        }

        base.PrepareRaport();
    }
}
