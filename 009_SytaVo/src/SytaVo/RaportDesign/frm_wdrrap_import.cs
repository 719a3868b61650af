/*
 * Imports a report definition into the database, either from an XML export that reads as exactly
 * three tables or from an RDL/RDLC report file. Once the form is shown, the object combo is
 * filled. The "..." button picks a file and prefills the path and name, and for XML also the
 * object. The OK button parses the file, builds a SQL parameter declaration string and calls
 * pWdrRapDefImport and then pWdrRapDefPrmImport per parameter in one transaction on
 * App.SQLConnection. A loop re-runs that transaction while a returned warning code is being
 * confirmed; on commit the returned ids go into the two properties and the dialog closes with
 * DialogResult.OK.
 */
using SytaVo.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SytaVo.RaportDesign
    {
    public partial class frm_wdrrap_import : FormList
        {
        /// <summary>
        /// Receives the id that pWdrRapDefImport returns by ref; the same value, not RapDef_id, is
        /// passed to every pWdrRapDefPrmImport call as the owner of the parameters.
        /// </summary>
        public long RapDef_id_zrodlo { get; private set; }
        /// <summary>
        /// Copied from the local ref variable only after a committed import, right before the
        /// dialog closes with OK, so callers should read it only when DialogResult is OK; otherwise
        /// it keeps its default of 0.
        /// </summary>
        public long RapDef_id { get; private set; }

        /// <summary>
        /// Only builds the controls; the combo stays empty until OnShown, so constructing the form
        /// touches no database.
        /// </summary>
        public frm_wdrrap_import()
            {
            InitializeComponent();
            }

        /// <summary>
        /// The object list is loaded after the window is first displayed rather than in the
        /// constructor, so the dialog appears before the query runs.
        /// </summary>
        protected override void OnShown(EventArgs e)
            {
            base.OnShown(e);
            // Processes pending window messages so the dialog is fully painted before the wait
            // cursor is set and the combo query blocks the UI thread.
            Application.DoEvents();

            cmb_obiekt_load();
            }

        /// <summary>
        /// Fills cmb_obiekt through App.ComboLoad on the shared connection. Any exception is
        /// reported through App.OnError instead of being thrown, so the form stays open and the
        /// combo may simply stay empty.
        /// </summary>
        public void cmb_obiekt_load()
            {
            try
                {
                // The wait cursor covers only the load; both the catch and the line after it
                // restore the default.
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_obiekt);
                }
            catch (Exception ex)
                {
                // Reset before the error report so the wait cursor is not shown while the error is
                // displayed.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobiernia obiektów", ex);
                }

            // Runs after success as well as after a handled error, so the cursor is restored on
            // both paths.
            this.Cursor = Cursors.Default;
            }

        /// <summary>
        /// Only prefills the form; nothing is saved here, and btn_zapisz_Click reads the file again
        /// from the path in textBox1.
        /// </summary>
        private void btn_plik_Click(object sender, EventArgs e)
            {
            OpenFileDialog open = new OpenFileDialog();
            // Two filter groups: report files (.rdl and .rdlc) and XML exports.
            open.Filter = "Pliki raportów|*.rdl;*.rdlc|Pliki XML|*.xml";
            if (open.ShowDialog() != DialogResult.OK)
                return;

            // The lower-cased extension decides the route, so "REPORT.XML" is treated as an
            // export; every other extension, including .rdl and .rdlc, takes the report-file
            // route.
            if (Path.GetExtension(open.FileName).ToLower() == ".xml")
                {
                DataSet ds = new DataSet();
                // ReadXml builds the tables from the file. The code expects table 0 to hold the
                // header row (nazwa, obiekt_id, exe_sql and flags), table 1 the layout row and
                // table 2 the parameter rows; btn_zapisz_Click relies on the same order.
                ds.ReadXml(open.FileName);

                // Any other table count is ignored without a message: the path box and name keep
                // their previous contents.
                if (ds.Tables.Count == 3)
                    {
                    textBox1.Text = open.FileName;
                    // Only the first row of table 0 is read; extra rows are ignored.
                    txt_nazwa.Text = ds.Tables[0].Rows[0].Field<string>("nazwa");

                    // Field<Int64> casts the stored value, so the obiekt_id column must come
                    // through as a long; the combo then selects the entry whose value equals that
                    // id.
                    cmb_obiekt.SelectedValue = ds.Tables[0].Rows[0].Field<Int64>("obiekt_id");
                    }
                }
            else
                {
                // For report files no parsing happens here; the file is only read when OK is
                // pressed.
                textBox1.Text = open.FileName;
                // The suggested name is the file name without folder and extension, for example
                // "Sales.rdlc" gives "Sales"; the user can still edit it.
                txt_nazwa.Text = System.IO.Path.GetFileNameWithoutExtension(textBox1.Text);
                }
            }

        /// <summary>
        /// Picks the import route from the extension of the path currently in textBox1, not from
        /// what btn_plik_Click parsed, so a typed-in path works too. Both routes follow the same
        /// steps: build a parameter declaration string, run the import loop, interpret err, then
        /// import parameters and commit.
        /// </summary>
        private void btn_zapisz_Click(object sender, EventArgs e)
            {

            if (Path.GetExtension(textBox1.Text).ToLower() == ".xml")
                {
                // err and mess are filled by the procedures through ref arguments; tran is
                // declared outside the try blocks so the catch can roll it back.
                short err = 0;
                string mess = "";
                SqlTransaction tran = null;

                DataSet ds = new DataSet();
                // The file is read again here, so edits made to it after it was picked are
                // included.
                ds.ReadXml(textBox1.Text);

                // Same three-table check as in btn_plik_Click; the else branch reports a wrong
                // format.
                if (ds.Tables.Count == 3)
                    {

                    this.Cursor = Cursors.WaitCursor;

                    try
                        {
                        // These locals share the property names but are separate variables; the
                        // procedure fills them by ref, and they are copied to the properties only
                        // after a commit.
                        long RapDef_id = 0;
                        long RapDef_id_zrodlo = 0;
                        string param = "";

                        // Builds the SQL declaration list from table 2. typ_id selects the type: 0
                        // gives varchar(250), 1 bigint, 2 datetime, and 3 and 4 each add param1
                        // and param2 as two datetime entries. Rows (0, "@a") and (3, "@od", "@do")
                        // give ", @a varchar(250), @od datetime, @do datetime". Names are used
                        // exactly as stored, with no "@" added, and other typ_id values add
                        // nothing.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                            {
                            // Field<short> requires typ_id to be stored as Int16; any other stored
                            // type throws and ends in the outer catch.
                            switch (dr.Field<short>("typ_id"))
                                {
                                case 0:
                                    param = param + ", " + dr.Field<string>("param1") + " varchar(250)";
                                    break;
                                case 1:
                                    param = param + ", " + dr.Field<string>("param1") + " bigint";
                                    break;
                                case 2:
                                    param = param + ", " + dr.Field<string>("param1") + " datetime";
                                    break;
                                case 3:
                                    param = param + ", " + dr.Field<string>("param1") + " datetime";
                                    param = param + ", " + dr.Field<string>("param2") + " datetime";
                                    break;
                                case 4:
                                    param = param + ", " + dr.Field<string>("param1") + " datetime";
                                    param = param + ", " + dr.Field<string>("param2") + " datetime";
                                    break;
                                };
                            }

                        // Drops the leading ", " left by the first append; param stays empty when
                        // there are no rows or no known types.
                        if (!string.IsNullOrEmpty(param))
                            param = param.Remove(0, 2);


                        // check carries the answer to a warning into the next pass: 0 on the first
                        // call, the positive warning code if the user said Yes, the negative code
                        // if No. The loop repeats while it is non-zero.
                        short check = 0;

                        try
                            {
                            // Each pass begins a new transaction, because every error and warning
                            // branch rolls back the one before.
                            do
                                {
                                tran = App.SQLConnection.BeginTransaction();
                                // The name from txt_nazwa is passed unchanged in all four name
                                // slots. The query and the four flags come from the first row of
                                // table 0, and the layout bytes, type, lists and sum flags from
                                // the first row of table 1.
                                SQL.WdrRap.WdrRapDef.pWdrRapDefImport(App.SQLConnection, tran,
                                    ref RapDef_id,
                                    ref RapDef_id_zrodlo,
                                    (long)cmb_obiekt.SelectedValue,
                                    txt_nazwa.Text, txt_nazwa.Text,
                                    ds.Tables[0].Rows[0].Field<string>("exe_sql"),
                                    ds.Tables[0].Rows[0].Field<Boolean>("czy_ok"),
                                    ds.Tables[0].Rows[0].Field<Boolean>("czy_edit"),
                                    ds.Tables[0].Rows[0].Field<Boolean>("czy_filtr"),
                                    ds.Tables[0].Rows[0].Field<Boolean>("czy_pionowo"),

                                    ds.Tables[1].Rows[0].Field<byte[]>("xml"),
                                    ds.Tables[1].Rows[0].Field<Int32>("typ"),
                                    ds.Tables[1].Rows[0].Field<string>("listaK"),
                                    ds.Tables[1].Rows[0].Field<string>("listaW"),
                                    ds.Tables[1].Rows[0].Field<string>("listaD"),
                                    ds.Tables[1].Rows[0].Field<bool?>("sumKolumn"),
                                    ds.Tables[1].Rows[0].Field<bool?>("sumWierszy"),
                                    param, check,
                                    txt_nazwa.Text, txt_nazwa.Text,

                                    ref err, ref mess);

                                // The cursor is reset as soon as the procedure returns, so any
                                // message box below appears with the normal cursor.
                                this.Cursor = Cursors.Default;

                                // err ranges: at most -255 is an unexpected error, -254 to -200 a
                                // warning needing confirmation, -199 to -100 an error with an
                                // optional message, and anything above -100 is success. The tests
                                // must stay in this order, because -300 also satisfies err <=
                                // -200.
                                if (err <= -255)
                                    {
                                    tran.Rollback();
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Resetting check to 0 ends the loop and leaves the dialog
                                    // open so the user can change the input.
                                    check = 0;
                                    }
                                else if (err <= -200)
                                    {
                                    tran.Rollback();
                                    // For example, err -202 answered Yes sets check to 202 and
                                    // answered No sets it to -202; either way the loop runs again
                                    // and sends the answer to the procedure in check.
                                    if (MessageBox.Show(this, mess, "Ostrzeżenie",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                        check = (short)(err * -1);
                                    else
                                        check = err;

                                    }
                                else if (err <= -100)
                                    {
                                    tran.Rollback();

                                    // The procedure's own text is shown when it provided one;
                                    // otherwise a generic save-error message is shown.
                                    if (string.IsNullOrEmpty(mess))
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    else
                                        MessageBox.Show(this, mess, "Błąd",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Ends the loop without saving; the transaction was already
                                    // rolled back above.
                                    check = 0;
                                    }
                                else
                                    {
                                    // Parameters are imported on the first pass and on repeats
                                    // after warning codes 202 or 203 of either sign; after any
                                    // other confirmed warning code the definition is committed
                                    // without re-importing parameters.
                                    if (check == 0 || Math.Abs(check) == 202 || Math.Abs(check) == 203)
                                        {
                                        // Each row of table 2 keeps its exported rapdefprm_id,
                                        // type, sort order, label, both parameter names and combo
                                        // settings, and is attached to RapDef_id_zrodlo returned
                                        // by the definition import.
                                        foreach (DataRow dr in ds.Tables[2].Rows)
                                            {
                                            SQL.WdrRap.WdrRapDef.pWdrRapDefPrmImport(
                                                App.SQLConnection, tran,
                                                dr.Field<Int64>("rapdefprm_id"),
                                                RapDef_id_zrodlo,
                                                dr.Field<Int16>("typ_id"),
                                                dr.Field<Int16>("sort"),
                                                dr.Field<string>("label"),
                                                dr.Field<string>("param1"),
                                                dr.Field<string>("param2"),
                                                dr.Field<string>("combo"),
                                                dr.Field<Int16>("combo_typ"),
                                                ref err, ref mess, check);

                                            // Only errors of -100 or below count here; on such an
                                            // error the transaction is rolled back and the
                                            // message, or a generic one, is shown.
                                            if (err <= -100)
                                                {
                                                tran.Rollback();
                                                this.Cursor = Cursors.Default;
                                                if (!string.IsNullOrEmpty(mess))
                                                    MessageBox.Show(this, mess, "Błąd",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                else
                                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    // A non-empty mess after commit is shown as information, so a
                                    // successful call can still pass text to the user.
                                    tran.Commit();

                                    if (!string.IsNullOrEmpty(mess))
                                        MessageBox.Show(this, mess, "Info",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    // DataChenged is cleared only when check is not negative, so
                                    // it stays set when the last warning was answered No.
                                    if (check >= 0)
                                        DataChenged = false;

                                    // Ends the loop; the values of the local ids are then
                                    // published before the dialog closes.
                                    check = 0;
                                    this.RapDef_id = RapDef_id;
                                    this.RapDef_id_zrodlo = RapDef_id_zrodlo;
                                    // Setting DialogResult before Close lets the caller that
                                    // opened the dialog detect the successful import and read both
                                    // ids.
                                    this.DialogResult = DialogResult.OK; this.Close();
                                    }

                                } while (check != 0);

                            }//try
                        catch (Exception ex)
                            {
                            // The rollback is wrapped because tran may be null or already
                            // finished; the swallowed exception keeps the error report below from
                            // being skipped.
                            this.Cursor = Cursors.Default;
                            try { tran.Rollback(); }
                            catch { }
                            App.OnError(this, "zapisu danych", ex);
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas  !\n[" + ex.Message + "]", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }//catch 
                        }//try
                    catch (Exception ex)
                        {
                        // The outer catch covers the parameter-string step, for example a cast
                        // failure in Field<short>, and reports it as a read error rather than a
                        // save error.
                        this.Cursor = Cursors.Default;
                        App.OnError(this, "odczytu raportu", ex);
                        }//catch

                    this.Cursor = Cursors.Default;
                    }
                else
                    {
                    this.Cursor = Cursors.Default;
                    // Reached when the XML does not read as exactly three tables; nothing is
                    // written.
                    MessageBox.Show(this, "Niepoprawny format pliku.");
                    }
                }
            else
                {
                #region else

                // Report-file route: the RDL text itself becomes the stored layout, and the query
                // and parameters are taken from inside it.
                this.Cursor = Cursors.WaitCursor;

                SqlTransaction tran = null;
                short err = 0;
                string mess = "";

                try
                    {
                    // The whole file is read as text; it is stored later through Encoding.Unicode,
                    // so the saved bytes are UTF-16 whatever the file's own encoding.
                    string rdlc = File.ReadAllText(textBox1.Text);

                    // Load parses the text into the object model for the 2008 report definition
                    // schema; a file that does not match it throws and is reported by the outer
                    // catch as a read error.
                    microsoft.sqlserver.reporting2008.Report report = microsoft.sqlserver.reporting2008.Report.Load(rdlc);
                    microsoft.sqlserver.reporting2008.ReportParameterType[] ms_prm = null;

                    string exe_sql = "";

                    long RapDef_id = 0;
                    long RapDef_id_zrodlo = 0;

                    // Walks the top-level report items: the main query is taken only from the
                    // first DataSet, and the ReportParameters list is kept for later.
                    foreach (object item in report.Items)
                        if (item is microsoft.sqlserver.reporting2008.DataSetsType)
                            {
                            foreach (object item2 in (item as microsoft.sqlserver.reporting2008.DataSetsType).DataSet[0].Items)
                                if (item2 is microsoft.sqlserver.reporting2008.QueryType)
                                    {
                                    // When the command type is StoredProcedure, "EXEC " is put in
                                    // front of exe_sql. This loop runs before the CommandText
                                    // loop, so for a procedure named dbo.pRap the result is "EXEC
                                    // dbo.pRap".
                                    foreach (object item3 in (item2 as microsoft.sqlserver.reporting2008.QueryType).Items)
                                        {
                                        if (item3 is microsoft.sqlserver.reporting2008.QueryTypeCommandType)
                                            {
                                            microsoft.sqlserver.reporting2008.QueryTypeCommandType CommType =
                                                (microsoft.sqlserver.reporting2008.QueryTypeCommandType)item3;

                                            if (CommType == microsoft.sqlserver.reporting2008.QueryTypeCommandType.StoredProcedure)
                                                exe_sql = "EXEC " + exe_sql;
                                            }
                                        }

                                    // Items and ItemsElementName are parallel arrays, so the index
                                    // of the CommandText name gives the slot holding the query
                                    // text; Array.IndexOf returns the first matching slot.
                                    foreach (microsoft.sqlserver.reporting2008.ItemsChoiceType1 ct in (item2 as microsoft.sqlserver.reporting2008.QueryType).ItemsElementName)
                                        if (ct == microsoft.sqlserver.reporting2008.ItemsChoiceType1.CommandText)
                                            {
                                            exe_sql += (item2 as microsoft.sqlserver.reporting2008.QueryType)
                                                .Items[
                                                    Array.IndexOf(
                                                    (item2 as microsoft.sqlserver.reporting2008.QueryType)
                                                        .ItemsElementName, ct)];
                                            }
                                    }
                            }
                        else if (item is microsoft.sqlserver.reporting2008.ReportParametersType)
                            ms_prm = (item as microsoft.sqlserver.reporting2008.ReportParametersType)
                                .ReportParameter;


                    string param = "";

                    #region parametry

                    // Declares each report parameter with "@" added and its type mapped: Boolean
                    // to bit, DateTime to datetime, Float to decimal(10, 3), Integer to int and
                    // String to varchar(250). Parameters Od (DateTime) and Ile (Integer) give "@Od
                    // datetime, @Ile int" after the prefix is removed.
                    if (ms_prm != null)
                        {
                        foreach (microsoft.sqlserver.reporting2008.ReportParameterType prm in ms_prm)
                            foreach (object prm_item in prm.Items)
                                if (prm_item is microsoft.sqlserver.reporting2008.ReportParameterTypeDataType)
                                    {
                                    switch ((microsoft.sqlserver.reporting2008.ReportParameterTypeDataType)prm_item)
                                        {
                                        case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.Boolean:
                                            param = param + ", @" + prm.Name + " bit";
                                            break;
                                        case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.DateTime:
                                            param = param + ", @" + prm.Name + " datetime";
                                            break;
                                        case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.Float:
                                            param = param + ", @" + prm.Name + " decimal(10, 3)";
                                            break;
                                        case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.Integer:
                                            param = param + ", @" + prm.Name + " int";
                                            break;
                                        case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.String:
                                            param = param + ", @" + prm.Name + " varchar(250)";
                                            break;
                                        };
                                    }

                        // Removes the leading ", "; with no parameters, or with none of the listed
                        // types, param stays empty.
                        if (!string.IsNullOrEmpty(param))
                            param = param.Remove(0, 2);
                        }

                        #endregion

                    // Uses the same check protocol as the XML route: 0 first, then the signed
                    // warning code after a confirmation.
                    short check = 0;

                    #region zapis

                    try
                        {
                        do
                            {

                            tran = App.SQLConnection.BeginTransaction();
                            // The first name argument has spaces replaced by underscores ("Raport
                            // roczny" gives "Raport_roczny"), while the display name keeps them.
                            // The filter flag is true only when some parameter was declared, the
                            // layout is the UTF-16 report text with type RDLC, and the lists are
                            // empty with sums off.
                            SQL.WdrRap.WdrRapDef.pWdrRapDefImport(App.SQLConnection, tran,
                                ref RapDef_id,
                                ref RapDef_id_zrodlo,
                                (long)cmb_obiekt.SelectedValue,
                                txt_nazwa.Text.Replace(' ', '_'),
                                txt_nazwa.Text,
                                exe_sql, true, true, (!string.IsNullOrEmpty(param)), true, Encoding.Unicode.GetBytes(rdlc), (int)SQL.WdrRap.RaportTyp.RDLC, "", "", "", false, false,
                                param,
                                check,
                                txt_nazwa.Text, txt_nazwa.Text,
                                ref err, ref mess);

                            // Restores the cursor before any of the message boxes that follow.
                            this.Cursor = Cursors.Default;

                            // Same err ranges and order as in the XML route: -255 and below first,
                            // then -200, then -100.
                            if (err <= -255)
                                {
                                tran.Rollback();
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                check = 0;
                                }
                            else if (err <= -200)
                                {
                                tran.Rollback();
                                // A Yes answer turns err into a positive check and a No keeps it
                                // negative; the loop then repeats with that value.
                                if (MessageBox.Show(this, mess, "Ostrzeżenie",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    check = (short)(err * -1);
                                else
                                    check = err;

                                }
                            else if (err <= -100)
                                {
                                tran.Rollback();
                                if (string.IsNullOrEmpty(mess))
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(this, mess, "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Stops the loop after a reported error without closing the
                                // dialog.
                                check = 0;
                                }
                            else
                                {
                                // Parameters are imported only when the report declares some, and
                                // only on the first pass or after warning 202 or 203 of either
                                // sign.
                                if ((ms_prm != null && ms_prm.Length > 0) && (check == 0 || Math.Abs(check) == 202 || Math.Abs(check) == 203))
                                    {
                                    // ord is incremented before each call, so parameters get sort
                                    // values 1, 2, 3 in declaration order.
                                    short ord = 0;

                                    #region zapis parametrów
                                    foreach (microsoft.sqlserver.reporting2008.ReportParameterType prm in ms_prm)
                                        {
                                        // Per-parameter defaults: no label, no combo query, type 0
                                        // and combo type 0 unless the items below set them;
                                        // typ_combo is never changed.
                                        string label = "";
                                        String name = "@" + prm.Name;

                                        string combo = "";

                                        Int32 typ = 0;

                                        short typ_combo = 0;

                                        // Items and ItemsElementName are parallel arrays, so index
                                        // i picks both an item and its element kind.
                                        for (int i = 0; i < prm.Items.Length; i++)
                                            {
                                            // The prompt text becomes the label shown for the
                                            // parameter.
                                            if (prm.ItemsElementName[i] == microsoft.sqlserver.reporting2008.ItemsChoiceType3.Prompt)
                                                label = (prm.Items[i] as microsoft.sqlserver.reporting2008.StringLocIDType).Value;

                                            else if (prm.Items[i] is microsoft.sqlserver.reporting2008.ReportParameterTypeDataType)
                                                {
                                                // DateTime parameters become DataZakr and the other
                                                // four types Edytowalny; a ValidValues item may
                                                // later override this with EdytowalnyRelacja.
                                                switch ((microsoft.sqlserver.reporting2008.ReportParameterTypeDataType)prm.Items[i])
                                                    {
                                                    case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.Boolean:
                                                    case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.Integer:
                                                    case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.Float:
                                                    case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.String:
                                                        typ = (int)SQL.WdrRap.RaportParamTyp.Edytowalny;
                                                        break;
                                                    case microsoft.sqlserver.reporting2008.ReportParameterTypeDataType.DateTime:
                                                        typ = (int)SQL.WdrRap.RaportParamTyp.DataZakr;
                                                        break;
                                                    };
                                                }
                                            else if (prm.ItemsElementName[i] == microsoft.sqlserver.reporting2008.ItemsChoiceType3.ValidValues)
                                                {
                                                microsoft.sqlserver.reporting2008.ValidValuesType vals = prm.Items[i] as microsoft.sqlserver.reporting2008.ValidValuesType;
                                                // Only the first ValidValues entry is examined: it
                                                // is either a fixed value list or a reference to a
                                                // dataset.
                                                if (vals != null && vals.Items.Length > 0)
                                                    {
                                                    if (vals.Items[0] is microsoft.sqlserver.reporting2008.ParameterValuesType)
                                                        {
                                                        // A fixed list becomes a SQL query joined with UNION
                                                        // ALL, one SELECT per value. Only values that have a
                                                        // label as their second item take part.
                                                        foreach (microsoft.sqlserver.reporting2008.ParameterValueType val in
                                                            (vals.Items[0] as microsoft.sqlserver.reporting2008.ParameterValuesType).ParameterValue)
                                                            {
                                                            if (val.Items.Length > 1 && val.Items[1] is microsoft.sqlserver.reporting2008.StringLocIDType)
                                                                {
                                                                if (!string.IsNullOrEmpty(combo))
                                                                    combo += Environment.NewLine + "UNION ALL" + Environment.NewLine;

                                                                string val_id = Convert.ToString(val.Items[0], CultureInfo.InvariantCulture);
                                                                decimal val_num;
                                                                // Numeric ids stay unquoted and anything else is
                                                                // quoted with single quotes doubled. Values (1,
                                                                // "Tak") and ("A'b", "X") give "SELECT 1 as dane_id,
                                                                // 'Tak' as nazwa UNION ALL SELECT 'A''b' as dane_id,
                                                                // 'X' as nazwa". "-2.5" counts as a number, but
                                                                // "1e3" and "1,000" are quoted.
                                                                if (!decimal.TryParse(val_id, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out val_num))
                                                                    val_id = "'" + val_id.Replace("'", "''") + "'";

                                                                combo += "SELECT " + val_id + " as dane_id, '" + ((val.Items[1] as microsoft.sqlserver.reporting2008.StringLocIDType).Value ?? "").Replace("'", "''") + "' as nazwa";
                                                                }
                                                            }
                                                        // The parameter is marked EdytowalnyRelacja even
                                                        // when no value had a label, in which case combo
                                                        // stays empty.
                                                        typ = (int)SQL.WdrRap.RaportParamTyp.EdytowalnyRelacja;
                                                        }
                                                    else if (vals.Items[0] is microsoft.sqlserver.reporting2008.DataSetReferenceType)
                                                        {
                                                        microsoft.sqlserver.reporting2008.DataSetReferenceType valsnr = vals.Items[0]
                                                            as microsoft.sqlserver.reporting2008.DataSetReferenceType;

                                                        // Handled only when the reference has more than two
                                                        // items; the loop below takes the referenced
                                                        // dataset's name.
                                                        if (valsnr != null && valsnr.Items.Length > 2)
                                                            {
                                                            string DataSetName = "";
                                                            for (int j = 0; j < valsnr.ItemsElementName.Length; j++)
                                                                {
                                                                if (valsnr.ItemsElementName[j] == microsoft.sqlserver.reporting2008.ItemsChoiceType2.DataSetName)
                                                                    DataSetName = valsnr.Items[j].ToString();
                                                                else if (valsnr.ItemsElementName[j] == microsoft.sqlserver.reporting2008.ItemsChoiceType2.LabelField)
                                                                    valsnr.Items[j].ToString();
                                                                else if (valsnr.ItemsElementName[j] == microsoft.sqlserver.reporting2008.ItemsChoiceType2.ValueField)
                                                                    valsnr.Items[j].ToString();
                                                                }

                                                            // Searches every report dataset for that name and
                                                            // uses its CommandText as the combo query, with
                                                            // EdytowalnyRelacja as the type.
                                                            foreach (object item4 in report.Items)
                                                                if (item4 is microsoft.sqlserver.reporting2008.DataSetsType)
                                                                    foreach (microsoft.sqlserver.reporting2008.DataSetType dataset in
                                                                        (item4 as microsoft.sqlserver.reporting2008.DataSetsType).DataSet)
                                                                        {
                                                                        if (dataset.Name == DataSetName)
                                                                            foreach (object item5 in dataset.Items)
                                                                                if (item5 is microsoft.sqlserver.reporting2008.QueryType)
                                                                                    for (int k = 0; k < (item5 as microsoft.sqlserver.reporting2008.QueryType)
                                                                                        .ItemsElementName.Length; k++)
                                                                                        {
                                                                                    if ((item5 as microsoft.sqlserver.reporting2008.QueryType)
                                                                                        .ItemsElementName[k] ==
                                                                                                microsoft.sqlserver.reporting2008.ItemsChoiceType1.CommandText)
                                                                                        {
                                                                                        combo = ((microsoft.sqlserver.reporting2008.QueryType)item5)
                                                                                                    .Items[k].ToString();
                                                                                        typ = (int)SQL.WdrRap.RaportParamTyp.EdytowalnyRelacja;
                                                                                        }
                                                                                        }
                                                                        }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        ord++;
                                        // rapdefprm_id is 0 and param2 is empty for every
                                        // parameter from a report file; each row is attached to
                                        // RapDef_id_zrodlo with the label, "@" name and combo
                                        // query built above.
                                        SQL.WdrRap.WdrRapDef.pWdrRapDefPrmImport(
                                            App.SQLConnection, tran,
                                            0,
                                            RapDef_id_zrodlo,
                                            (short)typ,
                                            ord,
                                            label,
                                            name,
                                            "",
                                            combo,
                                            (short)typ_combo,
                                            ref err, ref mess, check);

                                        // Same error test as in the XML route: at -100 or below
                                        // the transaction is rolled back and mess, or a generic
                                        // message, is shown.
                                        if (err <= -100)
                                            {
                                            tran.Rollback();
                                            this.Cursor = Cursors.Default;
                                            if (!string.IsNullOrEmpty(mess))
                                                MessageBox.Show(this, mess, "Błąd",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            else
                                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        #endregion
                                        }
                                    }

                                // After the commit, any text in mess is shown as information, as
                                // in the XML route.
                                tran.Commit();

                                if (!string.IsNullOrEmpty(mess))
                                    MessageBox.Show(this, mess, "Info",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // As in the XML route, DataChenged stays set when the last warning
                                // was declined.
                                if (check >= 0)
                                    DataChenged = false;

                                check = 0;
                                // The local ids filled by the procedure become visible to the
                                // caller only here, right before the dialog closes with OK.
                                this.RapDef_id = RapDef_id;
                                this.RapDef_id_zrodlo = RapDef_id_zrodlo;
                                this.DialogResult = DialogResult.OK; this.Close();
                                }

                            } while (check != 0);
                        }//try
                    catch (Exception ex)
                        {
                        // Handles errors raised while saving; the rollback may fail when tran is
                        // null or already finished, so its exception is ignored.
                        this.Cursor = Cursors.Default;
                        try { tran.Rollback(); }
                        catch { }
                        App.OnError(this, "zapisu danych", ex);

                        }//catch
                    #endregion

                    }//try
                catch (Exception ex)
                    {
                    // Covers errors in reading or parsing the file and building the parameter
                    // list, when tran is usually still null; the ignored rollback failure does not
                    // stop the report.
                    this.Cursor = Cursors.Default;
                    try { tran.Rollback(); }
                    catch { }
                    App.OnError(this, "odczytu raportu", ex);

                    }//catch
                #endregion
                }            
            }

        /// <summary>
        /// Closes without saving; RapDef_id and RapDef_id_zrodlo keep their current values, 0
        /// unless an import already succeeded.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
            {
            this.Close();
            }
        }
    }
