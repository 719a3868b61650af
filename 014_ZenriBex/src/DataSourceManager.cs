using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Rows of a RalberiaGrid2's source, in the order the grid lays them out: the items of a bound
    /// list, or the grid's own rows when nothing is bound.
    /// </summary>
    public class DataSourceManager
    {
        public DataSourceManager(object dataSource, string dataMember)
        {
            DataSource = dataSource;
            Rows = new DataSourceRowColection();
            IEnumerable items = dataSource is DataGridView ? ((DataGridView)dataSource).Rows
                : ListBindingHelper.GetList(dataSource, dataMember) as IEnumerable;
            if (items != null)
                foreach (object item in items)
                    Rows.Add(new DataSourceRow(item));
        }

        public object DataSource { get; private set; }

        public DataSourceRowColection Rows { get; private set; }

        public void Sort(IComparer comparer)
        {
            Rows.Sort((a, b) => comparer.Compare(a.BoundItem, b.BoundItem));
        }
    }

    public class DataSourceRowColection : List<DataSourceRow>
    {
    }

    public class DataSourceRow
    {
        public DataSourceRow(object boundItem) { BoundItem = boundItem; }

        public object BoundItem { get; private set; }
    }
}
