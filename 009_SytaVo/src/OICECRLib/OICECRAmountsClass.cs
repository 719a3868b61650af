/*
 * Declares a COM-imported class whose methods have no managed body: creating it with new activates
 * the registered COM class with this GUID, and each call is forwarded to that object. Add and
 * AddEx pass an integer amount type, a Currency value and two optional strings. Delete passes a
 * single integer, and Clear takes no arguments. Each method returns the bool the COM object
 * reports.
 */
#pragma warning disable CS1591

namespace OICECRLib
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so late-bound callers reach
    /// these methods through the implemented interfaces and the DispId given on each method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("D5C07719-5080-4E56-ACC4-E6921CFA9954")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComVisible(true)]
    public class OICECRAmountsClass : global::OICECRLib.IOICECRAmounts, global::OICECRLib.OICECRAmounts
    {
        // Methods
        [global::System.Runtime.InteropServices.DispId(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([global::System.Runtime.InteropServices.In] int AmountType, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Currency)] decimal Value, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name = "", [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Info = "");
        /// <summary>
        /// As in Add, Value is marshaled as COM Currency, a 64-bit integer scaled by 10,000, so
        /// only four decimal places are carried. Initial, Income and Expenditure go as plain
        /// doubles, and Name and Info default to empty BSTR strings.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(201)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool AddEx([global::System.Runtime.InteropServices.In] int AmountType, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Currency)] decimal Value, [global::System.Runtime.InteropServices.In] double Initial, [global::System.Runtime.InteropServices.In] double Income, [global::System.Runtime.InteropServices.In] double Expenditure, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name = "", [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Info = "");
        /// <summary>
        /// The integer is passed unchanged, and the COM object decides what it selects and when to
        /// return false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Delete([global::System.Runtime.InteropServices.In] int i);
        /// <summary>
        /// As with the other methods, the bool result comes from the COM object and is not checked
        /// here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(6)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Clear();
    }
}
