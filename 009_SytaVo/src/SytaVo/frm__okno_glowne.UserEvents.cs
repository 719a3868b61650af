/*
 * Handles the main window's menu commands. The user-action button builds a popup of the actions
 * defined for the active child window and runs the one chosen. Running an action can collect
 * parameters, write an XML file for an external program, call a stored procedure inside a
 * transaction, and save, print or show the rows it returns. The backup command runs a database
 * backup, shows progress from server info messages, and then passes each produced file to a batch
 * script if one exists. Menu drop-downs recompute whether the quick-sale and daily-report buttons
 * are visible, and the remaining handlers each open one child form through ShowMdiChildForm.
 */
using System;
using System.Windows.Forms;

namespace SytaVo
{
    public partial class frm__okno_glowne : SytaVo.Controls.OknoGlowneForm
    {
        #region UserEvents
        // topMenuStandard_SYSRUN_Click
        private void topMenuStandard_SYSRUN_Click(object sender, EventArgs e)
        {
            // The popup is built only when the active child implements SysRunInterface and the
            // menu control reports actions for that form's Name; in every other case the click
            // does nothing.
            if (ActiveMdiChild != null
                && ActiveMdiChild is SytaVo.Controls.SysRunInterface
                && topMenuStandard_SYSRUN.IsFormImplemented(ActiveMdiChild.Name))
            {
                // A new context menu is built on every click, so the list always matches the
                // actions returned for the current child at that moment.
                System.Windows.Forms.ContextMenuStrip SysRunCMS = new System.Windows.Forms.ContextMenuStrip();
                // GetSysRun is keyed by the child form's Name, the same key that IsFormImplemented
                // checked just above.
                foreach (SytaVo.SQL.SysRun SysRun in topMenuStandard_SYSRUN.GetSysRun(ActiveMdiChild.Name))
                {
                    // An action is offered if it allows multiple headers (Czy_nagmulti), if the
                    // child is the fast sales editor, or if at most one header is selected. For
                    // example, with three documents selected, an action whose Czy_nagmulti is
                    // false is left out of the popup.
                    if (SysRun.Czy_nagmulti || ActiveMdiChild is SytaVo.DokSprFast.frm_dok_spr_edit_fast_v2 || (ActiveMdiChild as SytaVo.Controls.SysRunInterface).DDok.Count <= 1)
                    {
                        // The item is created with mostly null constructor arguments; only its
                        // text, tag and click handler are set here.
                        SytaVo.Controls.RaportBase.PrintToolStripMenuItemLevel2 PrintToolStripMenuItem =
                            new SytaVo.Controls.RaportBase.PrintToolStripMenuItemLevel2(null, null, true, null, null);
                        PrintToolStripMenuItem.Text = SysRun.Nazwa;
                        // The action is stored in Tag so the click handler reads it back from the
                        // clicked item rather than from the loop variable.
                        PrintToolStripMenuItem.Tag = SysRun;
                        PrintToolStripMenuItem.Click += delegate (object ss, EventArgs ee)
                        {
                            System.Windows.Forms.ToolStripItem tsi = ss as System.Windows.Forms.ToolStripItem;
                            // ActiveMdiChild is read again when the item is clicked, not when the
                            // popup was built.
                            SytaVo.Controls.SysRunInterface acf = ActiveMdiChild as SytaVo.Controls.SysRunInterface;
                            // acfEdiFolder is null when the child does not implement
                            // ISysRunEdiFolder; the input-folder and file-move steps check for
                            // that before using it.
                            SytaVo.Controls.ISysRunEdiFolder acfEdiFolder = ActiveMdiChild as SytaVo.Controls.ISysRunEdiFolder;
                            SytaVo.SQL.SysRun sr;
                            if ((sr = tsi.Tag as SytaVo.SQL.SysRun) != null)
                            {
                                // parametry stays null unless the parameter form is confirmed with
                                // OK; it is then passed to Execute as an XML string.
                                string parametry = null;
                                // The parameter form is shown only when a procedure is set and the
                                // action declares defined parameters; every other action asks a
                                // yes/no question instead.
                                if (!string.IsNullOrEmpty(sr.Procedura) && sr.CzyDefPrm)
                                {
                                    // frm_closed is a flag shared with the FormClosed handler
                                    // below and stays None until the parameter form closes.
                                    DialogResult frm_closed = DialogResult.None;
                                    // The form is opened as an MDI child rather than as a modal
                                    // dialog, which is why the code below waits for it by polling.
                                    SytaVo.Slowniki.frm_sysrun_prms frm =
                                        ShowMdiChildForm<SytaVo.Slowniki.frm_sysrun_prms>(new SytaVo.Slowniki.frm_sysrun_prms(sr.Run_id, null, false), this);
                                    frm.Text = "Parametry wywołania akcji " + sr.Nazwa;
                                    frm.FormClosed += delegate (object sss, FormClosedEventArgs eee)
                                    {
                                        // Recording DialogResult here is what ends the polling
                                        // loop below, whether the user confirmed or cancelled.
                                        frm_closed = frm.DialogResult;
                                        if (frm.DialogResult == DialogResult.OK)
                                        {
                                            // Each parameter becomes one element named after the
                                            // parameter with '@' removed. For example, Param1
                                            // "@ile" with the value 5 produces "<ile>5</ile>"
                                            // inside the parametry root element.
                                            System.Text.StringBuilder xml = new System.Text.StringBuilder();
                                            xml.AppendLine("<parametry>");
                                            foreach (SytaVo.SQL.SysRunDefPrm sdp in frm.Prms)
                                            {
                                                // DateTime values are written as yyyy-MM-dd
                                                // HH:mm:ss. Other values go through Convert.ToString
                                                // and then SecurityElement.Escape, so characters
                                                // such as '<' and '&' become entity references.
                                                xml.AppendLine(
                                                    "<"
                                                    + sdp.Param1.Replace("@", "")
                                                    + ">"
                                                    + (sdp.Param1Value is DateTime ? ((DateTime)sdp.Param1Value).ToString("yyyy-MM-dd HH:mm:ss") : System.Security.SecurityElement.Escape(Convert.ToString(sdp.Param1Value)))
                                                    + "</"
                                                    + sdp.Param1.Replace("@", "")
                                                    + ">"
                                                    );
                                                // The second parameter of a definition is written
                                                // only when its name is not blank, with the same
                                                // formatting as the first.
                                                if (!string.IsNullOrWhiteSpace(sdp.Param2))
                                                {
                                                    xml.AppendLine(
                                                        "<"
                                                        + sdp.Param2.Replace("@", "")
                                                        + ">"
                                                        + (sdp.Param2Value is DateTime ? ((DateTime)sdp.Param2Value).ToString("yyyy-MM-dd HH:mm:ss") : System.Security.SecurityElement.Escape(Convert.ToString(sdp.Param2Value)))
                                                        + "</"
                                                        + sdp.Param2.Replace("@", "")
                                                        + ">"
                                                        );
                                                }
                                            }
                                            xml.AppendLine("</parametry>");
                                            // This is set inside the handler, so parametry already
                                            // holds the XML when the loop below ends with OK.
                                            parametry = xml.ToString();
                                        }
                                    };
                                    // Sleep plus DoEvents keeps the window processing messages, so
                                    // the parameter form can take input and raise FormClosed while
                                    // this handler waits.
                                    while (frm_closed == DialogResult.None)
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                    // Any result other than OK, including Cancel, abandons the
                                    // action before any file is written or any procedure is run.
                                    if (frm_closed != DialogResult.OK) return;
                                }
                                else
                                {
                                    // Answering anything but Yes stops the action here.
                                    if (MessageBox.Show(this, "Czy chcesz uruchomić akcje \"" + sr.Nazwa + "\" ?", "Akcja",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                        return;
                                }
                                // The external-program step is independent of the procedure step
                                // below, so one action can do both, in this order.
                                if (!string.IsNullOrEmpty(sr.Program))
                                {
                                    // GetTempFileName creates an empty temporary file. The XML is
                                    // written to that name with ".xml" appended, which is a
                                    // different path.
                                    string rndname = System.IO.Path.GetTempFileName() + ".xml";
                                    // Any exception while building or writing the XML is
                                    // swallowed, and the program is started with the path in
                                    // either case.
                                    try
                                    {
                                        miroTra.Classes.SysRunXmlFile sxml = new miroTra.Classes.SysRunXmlFile();
                                        if (ActiveMdiChild is SytaVo.Controls.BaseForm)
                                        {
                                            // Obiekt is filled only for BaseForm children, from
                                            // their DokTyp cast to short.
                                            sxml.Obiekt = (short)((ActiveMdiChild as SytaVo.Controls.BaseForm).DokTyp);
                                        }
                                        // The period id comes from the child through
                                        // SysRunInterface.
                                        sxml.Okres_id = acf.OkresId;
                                        if (acf.DDok != null)
                                        {
                                            // Headers are copied as their Dane_id values in list
                                            // order. A null DDok leaves Naglowki unset.
                                            sxml.Naglowki = new long[acf.DDok.Count];
                                            for (int i = 0; i < acf.DDok.Count; i++)
                                            {
                                                sxml.Naglowki[i] = acf.DDok[i].Dane_id;
                                            }
                                        }
                                        if (acf.DPoz != null)
                                        {
                                            // Positions are copied the same way from DPoz, and a
                                            // null list leaves Pozycje unset.
                                            sxml.Pozycje = new long[acf.DPoz.Count];
                                            for (int i = 0; i < acf.DPoz.Count; i++)
                                            {
                                                sxml.Pozycje[i] = acf.DPoz[i].Dane_id;
                                            }
                                        }
                                        // Write receives the temporary path built above, and the
                                        // program receives the same path.
                                        sxml.Write(rndname);
                                    }
                                    catch { }
                                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                                    p.StartInfo.FileName = sr.Program;
                                    // The path is passed as one argument wrapped in single quotes.
                                    p.StartInfo.Arguments = "'" + rndname + "'";
                                    // Start does not wait for the program to exit, so the
                                    // procedure below may run while the program is still working.
                                    p.Start();
                                }
                                if (!string.IsNullOrEmpty(sr.Procedura))
                                {
                                    // The transaction is declared outside the try so the catch can
                                    // roll it back. It is still null if the failure happens before
                                    // BeginTransaction.
                                    System.Data.SqlClient.SqlTransaction myTrans = null;
                                    try
                                    {
                                        // infile stays empty unless an input file is chosen; the
                                        // later move step tests it to decide whether there is a
                                        // file to move.
                                        string infile = "";
                                        string infileData = "";
                                        if (sr.Czy_plik_in)
                                        {
                                            // When the action needs an input file, the user picks
                                            // it, starting in the child's FolderIn if that is set.
                                            using (System.Windows.Forms.OpenFileDialog OFD = new System.Windows.Forms.OpenFileDialog())
                                            {
                                                if (acfEdiFolder != null && !string.IsNullOrEmpty(acfEdiFolder.FolderIn))
                                                    OFD.InitialDirectory = acfEdiFolder.FolderIn;
                                                if (OFD.ShowDialog() == DialogResult.OK)
                                                {
                                                    infile = OFD.FileName;
                                                }
                                                else
                                                {
                                                    // Cancelling the file dialog leaves the whole
                                                    // handler at once, so neither the procedure nor the
                                                    // final refresh of the child runs.
                                                    return;
                                                }
                                            };
                                            // Without Strkod_in the file is read with
                                            // ReadAllText's default encoding detection; otherwise
                                            // the named encoding is used. An unknown encoding name
                                            // throws into the catch below.
                                            if (string.IsNullOrEmpty(sr.Strkod_in))
                                                infileData = System.IO.File.ReadAllText(infile);
                                            else
                                                infileData = System.IO.File.ReadAllText(infile, System.Text.Encoding.GetEncoding(sr.Strkod_in));
                                        }
                                        // The wait cursor is reset on every exit path that reaches
                                        // the commit, rollback or catch blocks.
                                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                                        // Everything Execute does shares this one transaction,
                                        // which is then committed or rolled back as a unit
                                        // depending on ResultCode.
                                        myTrans = App.SQLConnection.BeginTransaction();
                                        string Error = "";
                                        // -255 is only the starting value before Execute sets it
                                        // through ref. Codes of -100 or lower are treated as
                                        // failures below.
                                        short ResultCode = -255;
                                        // The header and position lists are passed only when the
                                        // action's Czy_doknag or Czy_dokpoz flags ask for them;
                                        // otherwise null is passed. The input file text and the
                                        // parameter XML are always passed, even when empty or
                                        // null.
                                        System.Data.DataSet ds =
                                            SytaVo.SQL.SysRun.Execute(App.SQLConnection, myTrans, sr.Procedura, PS_Usr.UsrId, acf.OkresId,
                                                (sr.Czy_doknag ? acf.DDok : null), (sr.Czy_dokpoz ? acf.DPoz : null), infileData, parametry,
                                                ref ResultCode, ref Error);
                                        // A ResultCode of -100 or lower rolls back and shows
                                        // Error, or a generic message when Error is empty. For
                                        // example, -150 rolls back, while -99 or 0 commits.
                                        if (ResultCode <= -100)
                                        {
                                            //rollback
                                            myTrans.Rollback();
                                            this.Cursor = System.Windows.Forms.Cursors.Default;
                                            if (string.IsNullOrEmpty(Error))
                                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas wywołania użytkownika !", "Błąd",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            else
                                                MessageBox.Show(this, Error, "Błąd",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            //commit
                                            myTrans.Commit();
                                            this.Cursor = System.Windows.Forms.Cursors.Default;
                                            // After a commit, a non-empty Error is shown as
                                            // information rather than as an error.
                                            if (!string.IsNullOrEmpty(Error))
                                            {
                                                MessageBox.Show(this, Error, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            // Output is produced only when the action asks for a
                                            // file and the procedure returned at least one table.
                                            // Only the first table is used.
                                            if (sr.Czy_plik_out && ds.Tables.Count > 0)
                                            {
                                                System.Data.DataTable dtOut = ds.Tables[0];
                                                string outfileData = "";
                                                // EDI mode writes one file per row. Otherwise all
                                                // rows are joined into a single text file chosen
                                                // through a save dialog.
                                                if (sr.Czy_edi)
                                                {
                                                    // The folder dialog is needed when the folder column
                                                    // is missing or when any row has an empty folder.
                                                    // The one chosen folder then serves every row that
                                                    // has no folder of its own.
                                                    bool chooseOutFolder = false;
                                                    if (!dtOut.Columns.Contains("folder"))
                                                        chooseOutFolder = true;
                                                    else
                                                    {
                                                        foreach (System.Data.DataRow dr in dtOut.Rows)
                                                        {
                                                            if (string.IsNullOrEmpty(dr["folder"].ToString()))
                                                                chooseOutFolder = true;
                                                        }
                                                    }
                                                    // Without a plik column, the first column of each
                                                    // row is saved through its own save dialog, and
                                                    // cancelling one dialog skips only that row.
                                                    if (dtOut.Columns.Contains("plik"))
                                                    {
                                                        string outfolder = "";
                                                        if (chooseOutFolder)
                                                        {
                                                            using (System.Windows.Forms.FolderBrowserDialog FD = new System.Windows.Forms.FolderBrowserDialog())
                                                            {
                                                                if (FD.ShowDialog() == DialogResult.OK)
                                                                {
                                                                    outfolder = FD.SelectedPath;
                                                                }
                                                                else
                                                                {
                                                                    // Cancelling the folder dialog ends the handler
                                                                    // after the commit: no files are written, and the
                                                                    // move, result form and refresh steps do not run.
                                                                    return;
                                                                }
                                                            };
                                                        }
                                                        foreach (System.Data.DataRow dr in dtOut.Rows)
                                                        {
                                                            // A row's own non-empty folder value overrides the
                                                            // folder chosen in the dialog.
                                                            string outfolder_dr = outfolder;
                                                            if (dtOut.Columns.Contains("folder") && !string.IsNullOrEmpty(dr["folder"].ToString()))
                                                                outfolder_dr = dr["folder"].ToString();
                                                            // Every character that is invalid in a file name is
                                                            // replaced with '_' throughout the name. For
                                                            // example, "a/b:c.txt" becomes "a_b_c.txt", and the
                                                            // name keeps its length, so the loop index stays
                                                            // valid.
                                                            System.Char[] charInvalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
                                                            string outfileName = dr["plik"].ToString();
                                                            for (int i = 0; i < outfileName.Length; i++)
                                                            {
                                                                if (System.Linq.Enumerable.Contains(charInvalidFileNameChars, outfileName[i]))
                                                                    outfileName = outfileName.Replace(outfileName[i], '_');
                                                            }
                                                            // The file content comes from the dane column.
                                                            // Strkod_out chooses the encoding, in the same way
                                                            // Strkod_in does on input.
                                                            if (string.IsNullOrEmpty(sr.Strkod_out))
                                                                System.IO.File.WriteAllText(System.IO.Path.Combine(outfolder_dr, outfileName), dr["dane"].ToString());
                                                            else
                                                                System.IO.File.WriteAllText(System.IO.Path.Combine(outfolder_dr, outfileName), dr["dane"].ToString(), System.Text.Encoding.GetEncoding(sr.Strkod_out));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        foreach (System.Data.DataRow dr in dtOut.Rows)
                                                        {
                                                            using (System.Windows.Forms.SaveFileDialog DSFD = new System.Windows.Forms.SaveFileDialog())
                                                            {
                                                                if (DSFD.ShowDialog() == DialogResult.OK)
                                                                {
                                                                    if (string.IsNullOrEmpty(sr.Strkod_out))
                                                                        System.IO.File.WriteAllText(DSFD.FileName, dr[0].ToString());
                                                                    else
                                                                        System.IO.File.WriteAllText(DSFD.FileName, dr[0].ToString(), System.Text.Encoding.GetEncoding(sr.Strkod_out));
                                                                }
                                                                else
                                                                    continue;
                                                            };
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    foreach (System.Data.DataRow dr in dtOut.Rows)
                                                    {
                                                        // Each row becomes its values converted to strings,
                                                        // joined with Separator, followed by a newline. For
                                                        // example, the values 1, "x" and 3 with the
                                                        // separator ";" give the line "1;x;3".
                                                        outfileData += string.Join(sr.Separator, Array.ConvertAll(dr.ItemArray, o => o.ToString()), 0, dr.ItemArray.Length) + Environment.NewLine;
                                                    }
                                                    using (System.Windows.Forms.SaveFileDialog DSFD = new System.Windows.Forms.SaveFileDialog())
                                                    {
                                                        // Cancelling here also ends the handler without the
                                                        // move, result form and refresh steps.
                                                        if (DSFD.ShowDialog() == DialogResult.OK)
                                                        {
                                                            if (string.IsNullOrEmpty(sr.Strkod_out))
                                                                System.IO.File.WriteAllText(DSFD.FileName, outfileData);
                                                            else
                                                                System.IO.File.WriteAllText(DSFD.FileName, outfileData, System.Text.Encoding.GetEncoding(sr.Strkod_out));
                                                        }
                                                        else
                                                            return;
                                                    };
                                                }
                                            }
                                            // In EDI mode the input file is moved into
                                            // FolderInAfter under its own name, only after the
                                            // transaction has committed.
                                            if (sr.Czy_edi && !string.IsNullOrEmpty(infile) && acfEdiFolder != null
                                                && !string.IsNullOrEmpty(acfEdiFolder.FolderInAfter))
                                            {
                                                try
                                                {
                                                    System.IO.File.Move(infile, System.IO.Path.Combine(acfEdiFolder.FolderInAfter, System.IO.Path.GetFileName(infile)));
                                                }
                                                catch (Exception exInFileMove)
                                                {
                                                    // A failed move is rethrown with both paths in the
                                                    // message and the original exception as its inner
                                                    // exception; the catch below reports it through
                                                    // App.OnError.
                                                    throw new Exception("Błąd przenoszenia pliku '" + infile + "'"
                                                        + Environment.NewLine + "do folderu '" + acfEdiFolder.FolderInAfter + "'", exInFileMove);
                                                }
                                            }
                                            // The result form opens only when the first table has
                                            // at least one column and at least one row.
                                            if (sr.Czy_frm_out && ds.Tables.Count > 0 && ds.Tables[0].Columns.Count > 0 && ds.Tables[0].Rows.Count > 0)
                                            {
                                                App.OknoGlowne.ShowMdiChildForm<SytaVo.Forms.frm_sysrun_out>(new SytaVo.Forms.frm_sysrun_out(ds.Tables[0], sr.Nazwa), this);
                                            }
                                            // For Czy_wdrdok actions, a BaseForm child prints
                                            // through Drukuj with a WdrSysRun built from the form,
                                            // the action and the result set.
                                            if (sr.Czy_wdrdok)
                                            {
                                                SytaVo.Controls.BaseForm baseForm;
                                                if ((baseForm = ActiveMdiChild as SytaVo.Controls.BaseForm) != null)
                                                {
                                                    baseForm.Drukuj(baseForm, EventArgs.Empty, new SytaVo.Sys.WdrSysRun(baseForm, sr, ds), false);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ib)
                                    {
                                        // Rollback failures are ignored so that the cursor is
                                        // still reset and the original exception is still
                                        // reported.
                                        try { myTrans.Rollback(); }
                                        catch { }
                                        this.Cursor = System.Windows.Forms.Cursors.Default;
                                        // App.OnError receives the window, a description of the
                                        // operation and the exception.
                                        App.OnError(this, "wywołania użytkownika", ib);
                                    }
                                    SytaVo.Controls.BaseForm baseSenderForm;
                                    // baseSenderForm and abf hold the same reference, or both are
                                    // null when the child is not a BaseForm.
                                    SytaVo.Controls.BaseForm abf = (SytaVo.Controls.BaseForm)(baseSenderForm = ActiveMdiChild as SytaVo.Controls.BaseForm);
                                    // After the action, whether it committed, rolled back or
                                    // failed, a BaseForm child with a RefreshItemClick delegate is
                                    // refreshed. The menu item's sender and arguments are passed
                                    // to it.
                                    if (baseSenderForm != null && abf.RefreshItemClick != null)
                                    {
                                        abf.RefreshItemClick(ss, ee);
                                    }
                                }
                            }
                        };
                        // Only items that passed the filter above are added, so the popup can open
                        // with no items.
                        SysRunCMS.Items.Add(PrintToolStripMenuItem);
                    }
                }
                // Font and renderer are applied after the items are added. The popup then opens
                // just below the button, 2 pixels under its bottom edge.
                SysRunCMS.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular);
                SysRunCMS.Renderer = VisualSettings.GetTopMenuStripItemRenderrer();
                SysRunCMS.Show(topMenuStandard_SYSRUN, new System.Drawing.Point(0, topMenuStandard_SYSRUN.Height + 2));
            }
        }


        /// <summary>
        /// Obsługa wszystkich DropDown
        /// </summary>
        private void menu_ItemDropDown(object sender, ZenriBex.MenuItemDropDownEventArgs e)
        {
            // Every menu drop-down rechecks the buttons, because their visibility depends on which
            // menu group is expanded and on whether child windows are open.
            setMenuSzybkaSprzedazVisible();
        }

        /// <summary>
        /// Ustaw widoczność klawisza szybka sprzedaż
        /// </summary>
        private void setMenuSzybkaSprzedazVisible()
        {
            // In Terminal mode the menu state is ignored: the quick-sale button starts visible and
            // is hidden only by one of the modules listed below.
            if (App.CurrentDisplayMode == SytaVo.Classes.FormDisplayMode.Terminal)
            {
                btn_szybka_sprzedaz.Visible = true;
                // A single matching module hides the button, and later modules in the loop cannot
                // make it visible again.
                foreach (System.Collections.Generic.KeyValuePair<string, SytaVo.Modules.ISytaVoModule> kvp in App.Moduls)
                {
                    //Stacjonarno Window (5D48B771-8AF6-49F8-89B3-59FB64472940), POS32 (C59C0336-4A5D-41BB-B076-5872BA916E3D) i POS64 (3776F9B6-A71A-44CD-819B-B457F6D56A95) 
                    if (kvp.Value.IDN.ID == "{5D48B771-8AF6-49F8-89B3-59FB64472940}" || kvp.Value.IDN.ID == "{C59C0336-4A5D-41BB-B076-5872BA916E3D}"
                        || kvp.Value.IDN.ID == "{3776F9B6-A71A-44CD-819B-B457F6D56A95}")
                        btn_szybka_sprzedaz.Visible = false;
                }
                // The daily-report button needs a connected fiscal printer and also follows the
                // quick-sale button, so it is hidden whenever quick sale is hidden.
                btn_szybki_raport_dobowy.Visible = SytaVo.Items.Stanowisko.DrukarkaFiskalna != null
                    && SytaVo.Items.Stanowisko.DrukarkaFiskalna.Connected
                    && btn_szybka_sprzedaz.Visible;
            }
            else
            {
                // Outside Terminal mode both buttons need the mi_dokspr group expanded and no open
                // child windows. Quick sale additionally needs the Czy_spr_fast parameter.
                btn_szybka_sprzedaz.Visible = App.Parametry.Spr.Czy_spr_fast
                            && menu.Rozwiniety(mi_dokspr) && MdiChildren.Length == 0;
                btn_szybki_raport_dobowy.Visible = SytaVo.Items.Stanowisko.DrukarkaFiskalna != null
                    && SytaVo.Items.Stanowisko.DrukarkaFiskalna.Connected
                    && menu.Rozwiniety(mi_dokspr) && MdiChildren.Length == 0;
            }
        }

        // mi_dokban_lista_Click
        public void mi_dokban_lista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.DokBank.frm_dok_bank_lista>(new SytaVo.DokBank.frm_dok_bank_lista(false)); }

        // mi_dokkas_lista_Click
        public void mi_dokkas_lista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.DokKas.frm_dok_kas_lista>(new SytaVo.DokKas.frm_dok_kas_lista(false)); }

        // mi_dokbanimp_lista_Click
        private void mi_dokbanimp_lista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.DokBank.frm_dok_bank_wyc_lista>(new SytaVo.DokBank.frm_dok_bank_wyc_lista()); }

        // mi_dokpre_lista_Click
        public void mi_dokpre_lista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.DokKas.frm_przelew_lista>(new SytaVo.DokKas.frm_przelew_lista()); }

        // mi_dokbankas_definicje_Click
        public void mi_dokbankas_definicje_Click(object sender, EventArgs e) { ShowMdiChildForm<SytaVo.DokKas.frm_definicje>(new SytaVo.DokKas.frm_definicje()); }

        // mi_waluta_partia_lista_Click
        private void mi_waluta_partia_lista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Slowniki.frm_waluta_partia_lista>(new SytaVo.Slowniki.frm_waluta_partia_lista()); }

        // mi_administracja_users_Click
        public void mi_administracja_users_Click(object sender, System.EventArgs e) { Show_frm_usr_lista(); }

        // mi_administracja_slowniki_Click
        public void mi_administracja_slowniki_Click(object sender, System.EventArgs e) { Show_frm_slowniki(); }

        // mi_administracja_parametry_Click
        public void mi_administracja_parametry_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Parametry.frm_parametry>(new SytaVo.Parametry.frm_parametry(SytaVo.Parametry.frm_parametry.ParametryTab.All)); }

        // mi_administracja_wydruki_Click
        public void mi_administracja_wydruki_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.WdrDok.frm_wdrdok_lista>(new SytaVo.WdrDok.frm_wdrdok_lista()); }

        // mi_administracja_backup_Click
        private void mi_administracja_backup_Click(object sender, System.EventArgs e)
        {
            // The confirmation is asked only when the click comes from the backup menu item
            // itself; any other sender starts the backup directly.
            if (sender != mi_administracja_backup
                || MessageBox.Show(this, "Czy utworzyć backup bazy danych ?", "Backup bazy danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bool tBackupAll = false;
                // With more than one linked database (Zaklady > 1), the user chooses between
                // backing up all of them or only the current one.
                if (SytaVo.App.Zaklady > 1)
                    tBackupAll = MessageBox.Show(this, "Czy wykonać backup wszystkich połączonych baz danych ?",
                        "Backup baz danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                // okno_wait is held outside the try so the catch can close it, and the
                // info-message handler reads it as well.
                frm_wait okno_wait = null;
                string Error = "";
                // -255 is only the starting value before the backup call sets it through ref.
                short ResultCode = -255;
                // dtBs receives the table returned by the backup call; its plik column drives the
                // script step at the end.
                System.Data.DataTable dtBs = null;
                // Progress arrives as server info messages. A message that has at least two
                // space-separated words, the first being an integer, sets the progress bar; for
                // example, "40 percent" sets 40.
                System.Data.SqlClient.SqlInfoMessageEventHandler eh = new System.Data.SqlClient.SqlInfoMessageEventHandler(delegate (object ss, System.Data.SqlClient.SqlInfoMessageEventArgs ee)
                {
                    // Messages that arrive when no open wait window exists are ignored.
                    if (okno_wait != null && !okno_wait.IsDisposed)
                    {
                        int prog = 0;
                        string[] pl = ee.Message.Split(new char[] { ' ' });
                        if (pl.Length > 1 && int.TryParse(pl[0], out prog))
                        {
                            // The handler checks InvokeRequired so that the progress bar is always
                            // set on the thread that owns the form.
                            if (InvokeRequired)
                            {
                                Invoke(new MethodInvoker(delegate ()
                                {
                                    okno_wait.progresBar = prog;
                                }));
                            }
                            else
                                okno_wait.progresBar = prog;
                            okno_wait.Refresh();
                        }
                    }
                });
                try
                {
                    // The handler is attached only for the duration of the backup call and is
                    // detached right after it, on both the success path and the catch path.
                    App.SQLConnection.InfoMessage += eh;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // The wait window is shown and refreshed before the call so that it paints
                    // before the call blocks.
                    okno_wait = new frm_wait("Proszę czekać trwa tworzenie kopii zapasowej bazy danych ...", true);
                    okno_wait.Show();
                    okno_wait.Refresh();
                    // The call blocks until the backup finishes, and the window is redrawn only
                    // through the Refresh in the info-message handler.
                    if (tBackupAll)
                        dtBs = SytaVo.SQL.App.sBackupAll(App.SQLConnection, PS_Usr.UsrId, ref ResultCode, ref Error);
                    else
                        dtBs = SytaVo.SQL.App.sBackup(App.SQLConnection, PS_Usr.UsrId, ref ResultCode, ref Error);
                    App.SQLConnection.InfoMessage -= eh;
                    okno_wait.Close();
                    okno_wait = null;
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    // A non-empty Error is shown as an error when ResultCode is -100 or lower, and
                    // as information otherwise. With no message, only codes of -100 or lower
                    // report a generic failure.
                    if (!string.IsNullOrEmpty(Error))
                    {
                        if (ResultCode <= -100)
                            MessageBox.Show(this, Error, "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, Error, "Info",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (ResultCode <= -100)
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia kopii zapasowej bazy danych !", "Błąd",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    // Cleanup errors are ignored so that the original exception is the one
                    // reported.
                    try
                    {
                        App.SQLConnection.InfoMessage -= eh;
                        if (okno_wait != null)
                            okno_wait.Close();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    catch { }
                    App.OnError(this, "tworzenia kopii zapasowej bazy danych", ex);
                }

                // The script runs only when the backup returned ResultCode 0 and a table, and when
                // sBackup.bat exists. The path is relative, so it is resolved against the current
                // working directory.
                if (ResultCode == 0 && dtBs != null && System.IO.File.Exists("sBackup.bat"))
                {
                    //uruchom skrypt po BACKUP
                    foreach (System.Data.DataRow dr in dtBs.Rows)
                    {
                        // Rows with an empty plik value are skipped. Each other row runs the
                        // script once, with that value as its only argument.
                        if (!string.IsNullOrEmpty(dr["plik"].ToString()))
                        {
                            System.Diagnostics.Process proc = new System.Diagnostics.Process();
                            try
                            {
                                // The plik value is passed as the argument string as it is,
                                // without added quotes.
                                proc.StartInfo = new System.Diagnostics.ProcessStartInfo("sBackup.bat", dr["plik"].ToString());
                                proc.Start();
                                // WaitForExit makes each script run finish before the next row
                                // starts.
                                proc.WaitForExit();
                                proc.ErrorDataReceived += delegate (object ss, System.Diagnostics.DataReceivedEventArgs ee)
                                {
                                    throw new Exception(ee.Data);
                                };
                            }
                            catch (Exception ex)
                            {
                                // On failure the process is closed if it is still running, the
                                // error is reported, and the loop continues with the next row.
                                try { if (!proc.HasExited) proc.Close(); }
                                catch { }
                                App.OnError(this, "wykonania skryptu BACKUP-u", ex);
                            }
                        }
                    }
                }
            }
        }

        // mi_administracja_kasy_Click
        private void mi_administracja_kasy_Click(object sender, System.EventArgs e) { Show_frm_kasy_fis_dok_lista(); }

        // mi_administracja_rodo_Click
        private void mi_administracja_rodo_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Rodo.frm_rodo_lista>(new SytaVo.Rodo.frm_rodo_lista()); }

        // mi_administracja_zapisy_Click
        private void mi_administracja_zapisy_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Parametry.frm_zapis_lst>(new SytaVo.Parametry.frm_zapis_lst()); }

        // mi_kontrahenci_lista_Click
        public void mi_kontrahenci_lista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Kontrahenci.frm_kontrahent_lista>(new SytaVo.Kontrahenci.frm_kontrahent_lista()); }

        // mi_kontrahenci_crm_lista_Click
        private void mi_kontrahenci_crm_lista_Click(object sender, EventArgs e) { ShowMdiChildForm<SytaVo.Kontrahenci.frm_crm_lista>(new SytaVo.Kontrahenci.frm_crm_lista()); }

        // mi_kontrahenci_rozdok_Click
        public void mi_kontrahenci_rozdok_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.RozDok.frm_rozdok_lista>(new SytaVo.RozDok.frm_rozdok_lista()); }

        // mi_kontrahenci_korespondencja_Click
        private void mi_kontrahenci_korespondencja_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Kontrahenci.frm_korespondencja>(new SytaVo.Kontrahenci.frm_korespondencja()); }

        // mi_kontrahenci_maildok_Click
        private void mi_kontrahenci_maildok_Click(object sender, EventArgs e) { ShowMdiChildForm<SytaVo.MailDok.frm_mail_dok_lista>(new SytaVo.MailDok.frm_mail_dok_lista()); }

        // mi_kontrahenci_rodzaje_Click
        public void mi_kontrahenci_rodzaje_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Kontrahenci.frm_kontrahent_rodzaj_lista>(new SytaVo.Kontrahenci.frm_kontrahent_rodzaj_lista(false)); }

        // mi_kontrahenci_checklista_Click
        public void mi_kontrahenci_checklista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Kontrahenci.frm_kontrahent_check_lista>(new SytaVo.Kontrahenci.frm_kontrahent_check_lista()); }

        // mi_dokzak_lista_Click
        public void mi_dokzak_lista_Click(object sender, System.EventArgs e) { Show_frm_dok_zak_lista(); }

        // mi_dokzak_nota_Click
        private void mi_dokzak_nota_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.DokZak.frm_dok_nota_lista>(new SytaVo.DokZak.frm_dok_nota_lista()); }

        // mi_dokzak_definicje_Click
        public void mi_dokzak_definicje_Click(object sender, System.EventArgs e) { Show_frm_dok_zak_definicje(); }

        // mi_towar_lista_Click
        public void mi_towar_lista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Towary.frm_towar_lista>(new SytaVo.Towary.frm_towar_lista(), null); }

        // mi_towar_rodzaj_grupa_Click
        public void mi_towar_rodzaj_grupa_Click(object sender, System.EventArgs e) { Show_frm_towar_rodzaj_lista(); }

        // mi_towar_cennik_Click
        public void mi_towar_cennik_Click(object sender, System.EventArgs e) { Show_frm_towar_cennik_lista(false); }

        // mi_towar_cennik_lista_Click
        private void mi_towar_cennik_lista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Towary.frm_cenniki>(new SytaVo.Towary.frm_cenniki()); }

        // mi_towar_fast_Click
        public void mi_towar_fast_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.DokSprFast.frm_towar_fast_lista>(new SytaVo.DokSprFast.frm_towar_fast_lista()); }

        // mi_towar_foto_show_Click
        private void mi_towar_foto_show_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.Towary.frm_towar_foto>(new SytaVo.Towary.frm_towar_foto(), null); }

        // mi_dokmag_lista_Click
        public void mi_dokmag_lista_Click(object sender, System.EventArgs e) { Show_frm_dok_mag_lista(false); }

        // mi_dokmag_nowy_dokspr_Click
        public void mi_dokmag_nowy_dokspr_Click(object sender, System.EventArgs e) { Show_frm_dok_spr_edit((SytaVo.SQL.Typy.DDane)null, SytaVo.SQL.Obiekt.DokSpr, (SytaVo.SQL.Typy.DDane)null, default(SytaVo.SQL.Obiekt)); }

        // mi_dokmag_rodzaj_Click
        public void mi_dokmag_rodzaj_Click(object sender, System.EventArgs e) { Show_frm_dok_mag_rodz_lista(false); }

        // mi_dokmag_stany_Click
        public void mi_dokmag_stany_Click(object sender, System.EventArgs e) { Show_frm_towar_stany(); }

        // mi_dokmag_inw_Click
        private void mi_dokmag_inw_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.DokMag.frm_mag_inw_lista>(new SytaVo.DokMag.frm_mag_inw_lista()); }

        // mi_dokwyd_lista_Click
        private void mi_dokwyd_lista_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.DokWyd.frm_dok_wyd_lista>(new SytaVo.DokWyd.frm_dok_wyd_lista()); }

        // mi_dokwyd_def_Click
        private void mi_dokwyd_def_Click(object sender, System.EventArgs e) { ShowMdiChildForm<SytaVo.DokWyd.frm_dok_wyd_definicje>(new SytaVo.DokWyd.frm_dok_wyd_definicje()); }

        /// <summary>
        /// Like the handlers above, the click passes a newly constructed form to ShowMdiChildForm.
        /// </summary>
        private void mi_dokprz_lista_Click(object sender, EventArgs e) { ShowMdiChildForm<SytaVo.DokPrz.frm_dok_prz_lista>(new SytaVo.DokPrz.frm_dok_prz_lista()); }

        /// <summary>
        /// The same pattern applies here, for this group's definitions form.
        /// </summary>
        private void mi_dokprz_def_Click(object sender, EventArgs e) { ShowMdiChildForm<SytaVo.DokPrz.frm_dok_prz_definicje>(new SytaVo.DokPrz.frm_dok_prz_definicje()); }


        #endregion UserEvents
    }
}
