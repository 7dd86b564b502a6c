namespace CalnoNia {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Classe coclasse solmenixAppUpdateClass
    /// </summary>
    [ComSourceInterfaces("CalnoNia._IwodAppUpdateEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("9E23E55F-3A26-4489-8734-EA83B13DD5DC")]
    [ComImport()]
    public class solmenixAppUpdateClass : IwodAppUpdate, solmenixAppUpdate, _IwodAppUpdateEvents_Event {
        
        /// <summary>
        /// Both arguments are optional VARIANTs; omitted ones arrive as missing values, letting the
        /// component apply its own defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Check([Optional()] [In] [MarshalAs(UnmanagedType.Struct)] object URL, [Optional()] [In] [MarshalAs(UnmanagedType.Struct)] object Visible);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Download();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Update();
        
        /// <summary>
        /// Reset and Clear are distinct members with dispatch IDs 10 and 19.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void Cancel();
        
        /// <summary>
        /// Dispatch ID -552 is the standard COM AboutBox identifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void About();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void Clear();
        
        /// <summary>
        /// DialogText is an indexed property split into explicit set and get methods because C# has
        /// no named indexed properties; both share DispId 20, and Index is a VARIANT so either a
        /// number or a string can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(20)]
        public virtual extern void set_DialogText([MarshalAs(UnmanagedType.Struct)] object Index, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DialogText([MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
