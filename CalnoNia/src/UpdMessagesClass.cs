/*
 * Exposes a COM collection whose only managed member is its enumerator. Items are read with
 * foreach, every call goes straight to the component, and nothing is cached in managed code.
 */
namespace CalnoNia {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// CoClass lets "new UpdMessages()" create a UpdMessagesClass instance.
    /// </summary>
    [CoClass(typeof(UpdMessagesClass))]
    [Guid("EFB0E17E-6556-45AA-863C-6D42CBDBC36B")]
    [ComImport()]
    public interface UpdMessages : IUpdMessages {
    }
    
    /// <summary>
    /// Classe coclasse UpdMessagesClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("3DC21D8B-4D61-48C1-8D15-5DCD2E16DDE0")]
    [ComImport()]
    public class UpdMessagesClass : IUpdMessages, UpdMessages, IEnumerable {
        
        /// <summary>
        /// The restricted new-enum slot, DispId -4, hides this member from late-bound browsing. The
        /// custom marshaler turns the returned IEnumVARIANT into an IEnumerator, so each foreach
        /// step calls into the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
