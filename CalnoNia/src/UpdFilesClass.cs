/*
 * Wraps a COM collection so managed code can add named entries through Add and walk them with
 * foreach. Every member is extern and the runtime forwards each call to the COM object, so no
 * state is kept on the managed side. Order, duplicate names and failures are all decided by the
 * component.
 */
namespace CalnoNia {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// CoClass lets "new UpdFiles()" create a UpdFilesClass instance.
    /// </summary>
    [CoClass(typeof(UpdFilesClass))]
    [Guid("1066FA28-193D-4744-A7D1-B7E289FB630F")]
    [ComImport()]
    public interface UpdFiles : IUpdFiles {
    }
    
    /// <summary>
    /// Classe coclasse UpdFilesClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("42325313-DE61-4DB7-B424-BDF308171676")]
    [ComImport()]
    public class UpdFilesClass : IUpdFiles, UpdFiles, IEnumerable {
        
        /// <summary>
        /// Name crosses as a BSTR, and the result comes back as an interface pointer to an item the
        /// component holds. A failing HRESULT surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UpdFile Add([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// DispId -4 is the standard new-enum slot. The marshaler wraps the component's
        /// IEnumVARIANT as an IEnumerator, which is what makes foreach work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
