using System;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo.Controls;
using Xunit;

namespace Tests.SytaVoShared
{
    public class ControlTests
    {
        // A click on a read-only check box leaves its value and raises no CheckedChanged.
        [Fact]
        public void BiznesCheckBox_ReadOnlyClickChangesNothing()
        {
            var chb = new BiznesCheckBox { ReadOnly = true };
            int zmiany = 0;
            chb.CheckedChanged += (s, e) => zmiany++;

            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chb, new object[] { EventArgs.Empty });

            Assert.False(chb.Checked);
            Assert.Equal(0, zmiany);
        }
    }
}
