using System;
using Xunit;

namespace Tests.SytaVo.RaportDesign
{
    public class WdrRapPrmTests
    {
        // A report's filter values go into its EXEC text as literals (frm_wdrrap_lista.GetData).
        [Fact]
        public void Filter_values_become_sql_literals()
        {
            var p = new global::SytaVo.SQL.WdrRap.WdrRapDefPrm(0, 0, 3, 0, "Okres", "@od", "@do", "", "", 0)
            {
                Param1Value = new DateTime(2024, 3, 5),
                Param2Value = "O'Brien"
            };
            Assert.Equal("'20240305 00:00:00'", p.Param1String);
            Assert.Equal("'O''Brien'", p.Param2String);
            p.Param1Value = null;
            p.Param2Value = 12.5m;
            Assert.Equal("NULL", p.Param1String);
            Assert.Equal("12.5", p.Param2String);
        }
    }
}
