/*
 * Caches the stored procedure entries (SysRun) available to the current user and answers which of
 * them belong to a given form name. RefreshSysRun must run before the lookups return anything;
 * until then both report nothing found.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZenriBex;
using SQLS = SytaVo.SQL;

namespace SytaVo.Controls {
    /// <exclude/>
    public class TopMenuSysRunButton : TopMenuItemButton {
        private HashSet<SQLS.SysRun> _sysRuns;
        public void RefreshSysRun(RalberiaSQLConnection connection) {
            // A refresh reuses the set and empties it first, so entries from earlier loads do not
            // remain.
            if (_sysRuns == null) {
                _sysRuns = new HashSet<SQLS.SysRun>();
            } else {
                _sysRuns.Clear();
            }

            try {
                App.OknoGlowne.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Loads the entries for PS_Usr.UsrId. If the load fails, the entries added before
                // the error stay, and the error is shown over the main window.
                foreach (SQLS.SysRun sr in SQLS.SysRun.Parse(SQLS.SysRun.pSysRun_get(connection, null, 0, "", PS_Usr.UsrId).CreateDataReader())) {
                    this._sysRuns.Add(sr);
                }
                App.OknoGlowne.Cursor = System.Windows.Forms.Cursors.Default;
            } catch (Exception ex) {
                App.OknoGlowne.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(App.OknoGlowne, "pobierania procedur użytkownika", ex);
            }
        }
        public bool IsFormImplemented(string formName) {
            // Before the first refresh there is no set yet, and the lookup reports false.
            if (this._sysRuns == null) return false;
            foreach (SQLS.SysRun sr in this._sysRuns) {
                if (sr.Forms == formName) return true;
            }
            return false;
        }
        public List<SQLS.SysRun> GetSysRun(string formName) {
            List<SQLS.SysRun> l = new List<SQLS.SysRun>();
            if (this._sysRuns == null) return l;
            // Matching by Forms is exact and case-sensitive string equality; an empty list means
            // no entry matched.
            foreach (SQLS.SysRun sr in this._sysRuns) {
                if (sr.Forms == formName) l.Add(sr);
            }
            return l;
        }
    }
}
