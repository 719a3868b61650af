using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Data dragged from a grid row to another grid: the source grid and named values.
    /// </summary>
    public class RalberiaGridDragDropData : Dictionary<string, object>
    {
        public RalberiaGridDragDropData(object owner, DataGridView grid)
        {
            Owner = owner;
            Grid = grid;
        }

        public object Owner { get; private set; }

        public DataGridView Grid { get; private set; }
    }
}
