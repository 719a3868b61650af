using System.ComponentModel;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// The program's list grid.
    /// </summary>
    public class RalberiaGrid : DataGridView
    {
        /// <summary>
        /// Starts a batch of changes (such as adding columns) that the grid applies at EndInit.
        /// </summary>
        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }
    }
}
