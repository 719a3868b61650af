/*
 * Declares a filter operator enum and a struct that holds one filter condition: property name, its
 * descriptor, comparison value and operator.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace BindingFiltering
{
    public enum FilterOperator
    {
        None = 32,
        GreaterThan = 62,
        LessThan = 60,
        EqualTo = 61
    }

    public struct SingleFilterInfo
    {
        internal string PropName;
        internal PropertyDescriptor PropDesc;
        internal object CompareValue;
        internal FilterOperator OperatorValue;
    }
}
