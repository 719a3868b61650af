/*
 * Keeps every item in originalList and shows in the binding list only those that pass one
 * comparison on one property. Setting Filter parses the text into filterInfo and calls Refill,
 * which rebuilds the visible list from originalList. While a refill runs, the refilling flag stops
 * the overridden insert, set, remove and clear from touching originalList. At any other time those
 * edits are copied into originalList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BindingFiltering
{
    /// <summary>
    /// Lista wiązania z filtrem (IBindingListView): wszystkie elementy stoją w OriginalList, lista
    /// pokazuje te, które spełniają filtr w postaci "Wlasciwosc=wartość" (także &lt; i &gt;),
    /// np. ustawiony przez BindingSource.Filter. Dodanie, zmiana i usunięcie elementu listy
    /// dotyczy także OriginalList.
    /// </summary>
    public class FilteredBindingList<T> : BindingList<T>, IBindingListView
    {
        private readonly List<T> originalList = new List<T>();
        private string filterValue;
        private SingleFilterInfo filterInfo;
        /// <summary>
        /// True only inside Refill, so that its Clear and Add calls rebuild the view without
        /// changing originalList.
        /// </summary>
        private bool refilling;

        public FilteredBindingList()
        {
        }

        /// <summary>
        /// Each item goes through Add and so through InsertItem, which copies it into originalList
        /// because no filter is set yet.
        /// </summary>
        public FilteredBindingList(IEnumerable<T> list)
        {
            foreach (T item in list)
                Add(item);
        }

        public List<T> OriginalList
        {
            get { return originalList; }
        }

        public string Filter
        {
            get { return filterValue; }
            set
            {
                // An empty string counts as no filter, and a bad text throws from ParseFilter
                // before the refill.
                filterValue = string.IsNullOrEmpty(value) ? null : value;
                if (filterValue != null)
                    filterInfo = ParseFilter(filterValue);
                Refill();
            }
        }

        public void RemoveFilter()
        {
            Filter = null;
        }

        private static SingleFilterInfo ParseFilter(string filter)
        {
            // The first '=', '<' or '>' separates the name from the value, and an index of 0 or -1
            // means there is no name. For example, "Ilosc > '5'" gives Ilosc, '>' and "5", which
            // is converted to Ilosc's type (the underlying type if it is nullable) with invariant
            // culture.
            int i = filter.IndexOfAny(new[] { '=', '<', '>' });
            if (i <= 0)
                throw new ArgumentException("Filtr musi mieć postać Wlasciwosc=wartość: " + filter);
            SingleFilterInfo info = new SingleFilterInfo();
            info.PropName = filter.Substring(0, i).Trim();
            info.PropDesc = TypeDescriptor.GetProperties(typeof(T))[info.PropName];
            if (info.PropDesc == null)
                throw new ArgumentException("Brak właściwości " + info.PropName + " w " + typeof(T).Name);
            // Matches treats any operator other than GreaterThan and LessThan as equality.
            info.OperatorValue = (FilterOperator)filter[i];
            string value = filter.Substring(i + 1).Trim().Trim('\'');
            Type type = Nullable.GetUnderlyingType(info.PropDesc.PropertyType) ?? info.PropDesc.PropertyType;
            info.CompareValue = Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
            return info;
        }

        private bool Matches(T item)
        {
            if (filterValue == null)
                return true;
            // An item whose property is null never matches, and a non-null value must implement
            // IComparable.
            object value = filterInfo.PropDesc.GetValue(item);
            if (value == null)
                return false;
            int c = ((IComparable)value).CompareTo(filterInfo.CompareValue);
            switch (filterInfo.OperatorValue)
            {
                case FilterOperator.GreaterThan: return c > 0;
                case FilterOperator.LessThan: return c < 0;
                default: return c == 0;
            }
        }

        private void Refill()
        {
            // ListChanged events stay off during Clear and the Adds and are restored before
            // ResetBindings, so binders get a single Reset.
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            refilling = true;
            try
            {
                Clear();
                foreach (T item in originalList)
                    if (Matches(item))
                        Add(item);
            }
            finally
            {
                refilling = false;
                RaiseListChangedEvents = raise;
            }
            ResetBindings();
        }

        protected override void InsertItem(int index, T item)
        {
            if (!refilling)
            {
                // With no filter, the view and originalList match item for item, so the index
                // carries over. With a filter the indexes differ, so the item is appended.
                if (filterValue == null)
                    originalList.Insert(index, item);
                else
                    originalList.Add(item);
            }
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            if (!refilling)
                originalList[originalList.IndexOf(this[index])] = item;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            if (!refilling)
                originalList.Remove(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Outside a refill, this also empties originalList, including the items the filter
            // hides.
            if (!refilling)
                originalList.Clear();
            base.ClearItems();
        }

        public bool SupportsFiltering
        {
            get { return true; }
        }

        public bool SupportsAdvancedSorting
        {
            get { return false; }
        }

        public ListSortDescriptionCollection SortDescriptions
        {
            get { return null; }
        }

        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            throw new NotSupportedException();
        }
    }
}
