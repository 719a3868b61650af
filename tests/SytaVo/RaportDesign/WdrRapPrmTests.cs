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

        // A date or date range with no stored value takes the picker's day without its time, as
        // the pickers store it: the report's ExpRapPrm and the scheduled job's SysRunPrm.
        [Fact]
        public void Date_without_value_keeps_the_day_only()
        {
            var dzien = new global::SytaVo.SQL.WdrRap.WdrRapDefPrm(0, 0, 2, 0, "Dzień", "@d", "", "", "", 0);
            var okres = new global::SytaVo.SQL.WdrRap.WdrRapDefPrm(0, 0, 3, 0, "Okres", "@od", "@do", "", "", 0);
            var zDzien = new global::SytaVo.SQL.SysRunDefPrm(0, 0, 2, 0, "Dzień", "@d", "", "", "", global::SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.lista);
            var zOkres = new global::SytaVo.SQL.SysRunDefPrm(0, 0, 3, 0, "Okres", "@od", "@do", "", "", global::SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.lista);
            using (var e = new global::SytaVo.RaportDesign.ExpRapPrm())
            using (var s = new global::SytaVo.Slowniki.SysRunPrm())
            {
                e.Dane = dzien;
                e.Dane = okres;
                s.Dane = zDzien;
                s.Dane = zOkres;
            }
            foreach (var v in new[] { dzien.Param1Value, okres.Param1Value, okres.Param2Value, zDzien.Param1Value, zOkres.Param1Value, zOkres.Param2Value })
                Assert.Equal(((DateTime)v).Date, (DateTime)v);
        }
    }
}
