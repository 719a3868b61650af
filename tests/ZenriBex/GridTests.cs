/*
 * Tests the grid's grouping and the SQL connection wrapper. After a group template is added and
 * the grid sorted, a header row with the group text, item count and column sum comes before each
 * group's rows. The connection tests need no server. One points at a local address and checks that
 * the failure reaches SQLCommandExecuted before it is rethrown. The other throws from the
 * pre-execute hook to count the calls that get that far.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZenriBex;
using Xunit;

namespace Tests.ZenriBex
{
    public class GridTests
    {
        [Fact]
        public void Grid2_GroupsSortedRowsUnderHeaderRowsWithSums()
        {
            var t = new DataTable();
            t.Columns.Add("miasto", typeof(string));
            t.Columns.Add("nazwa", typeof(string));
            t.Columns.Add("kwota", typeof(decimal));
            t.Rows.Add("Radom", "c", 1m);
            t.Rows.Add("Kielce", "a", 2.5m);
            // "Kielce" and "KIELCE" fall into one group, so the group compares names without
            // regard to case.
            t.Rows.Add("KIELCE", "b", 4m);
            var grid = new RalberiaGrid2 { AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "miasto", HeaderText = "Miasto" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "nazwa" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "kwota" });
            grid.SumingColumns.Add(grid.Columns[2]);
            grid.DataSource = t;
            Assert.Equal(3, grid.Rows.Count);

            grid.GroupTemplates.Add(new RalberiaGridDefaultGroup { Column = grid.Columns[0], ShowItemsCount = true });
            grid.Sort(new[] { grid.Columns[0] }, System.ComponentModel.ListSortDirection.Ascending, 0);

            var head = (RalberiaGridRow)grid.Rows[0];
            Assert.True(head.IsGroupRow);
            Assert.Equal("Miasto: Kielce (2 items)", head.Group.Text);
            // 6.5 = 2.5 + 4, the summing column of the two Kielce rows.
            Assert.Equal(6.5m, head.Cells[2].Value);
            // Two headers plus three data rows: Kielce header at 0, its rows at 1 and 2, Radom
            // header at 3, its row at 4.
            Assert.Equal(5, grid.Rows.Count);
            Assert.True(((RalberiaGridRow)grid.Rows[3]).IsGroupRow);
        }

        [Fact]
        public void SqlConnection_FailedCommandReachesListenersThenThrows()
        {
            var conn = new RalberiaSQLConnection("Data Source=127.0.0.1;Initial Catalog=b;User ID=u;Password=p;Application Name=t");
            Assert.Contains("Initial Catalog=b", conn.ConnectionString);
            Exception seen = null;
            conn.SQLCommandExecuted += (s, e) => seen = e.Exception;

            var thrown = Assert.ThrowsAny<Exception>(() => conn.ExecuteScalar("select 1", CommandType.Text, null, null));
            // The listener sees the very exception the caller gets, so the failure is rethrown as
            // it is, not wrapped.
            Assert.Same(thrown, seen);
            // A connection made without a string throws when its ConnectionString is read.
            Assert.Throws<ArgumentNullException>(() => new RalberiaSQLConnection().ConnectionString);
        }

        // A parameter list is handed to the wrappers again for a second call; each call must reach
        // the server step (caught here, as no server runs).
        [Fact]
        public void SqlConnection_WrappersTakeTheSameParameterListTwice()
        {
            var conn = new RalberiaSQLConnection();
            int calls = 0;
            // The hook throws before any server is contacted, so calls counts the wrapper calls
            // that got as far as execution.
            conn.SQLCommandBeforeExecuted += (s, e) => { calls++; throw new TimeoutException(); };
            var parametry = new List<SqlParameter> { new SqlParameter("@id", 5) };

            for (int i = 0; i < 2; i++)
            {
                Assert.Throws<TimeoutException>(() => conn.ExecuteScalar("pX", CommandType.StoredProcedure, parametry, null));
                Assert.Throws<TimeoutException>(() => conn.Fill("pX", CommandType.StoredProcedure, parametry, null, new DataTable()));
                Assert.Throws<TimeoutException>(() => conn.Fill("pX", CommandType.StoredProcedure, parametry, null, new DataSet()));
            }
            // 6 = three wrappers times two rounds with the same list, each reaching the hook once.
            Assert.Equal(6, calls);
        }
    }
}
