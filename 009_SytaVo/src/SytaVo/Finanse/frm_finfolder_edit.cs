/*
 * Edits one ledger-document folder. Lista reads it by Id, Sprawdz requires a name, and Zapisz
 * stores the name, order and active flag in the given transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>A folder of ledger documents (name, order, active), read by pFinFolder_lst and saved by pFinFolder.</summary>
    public class frm_finfolder_edit : OknoEdycji
    {
        private readonly TextBox txt_nazwa;
        private readonly NumericUpDown num_sort;
        private readonly CheckBox chb_aktywny;

        public long Folder_id { get { return Id; } }

        public frm_finfolder_edit(long folder_id) : base(folder_id > 0 ? "Folder - edycja" : "Folder - nowy", folder_id)
        {
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
            // The order runs from 0 to 100000. That is more than a short can hold, so it is saved
            // as int.
            num_sort = Pole("Kolejność:", "sort", new NumericUpDown { Maximum = 100000 });
            chb_aktywny = Pole("Aktywny:", "aktywny", new CheckBox { Checked = true });
        }

        protected override DataTable Lista()
        {
            return FinFolder.pFinFolder_lst(App.SQLConnection, Id);
        }

        protected override bool Sprawdz()
        {
            return Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // The folder is saved through FinFolderEdit but read through FinFolder. Id is passed
            // by ref, so a new folder's id can come back.
            FinFolderEdit.pFinFolder(App.SQLConnection, tran, ref Id, txt_nazwa.Text.Trim(), (int)num_sort.Value, chb_aktywny.Checked, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
