/*
 * Exposes a COM collection that is read only through enumeration; the managed class holds no
 * state. Each step of a foreach goes to the component, so the contents reflect whatever it reports
 * at that moment.
 */
namespace CalnoNia {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// CoClass lets "new UpdProcesses()" create a UpdProcessesClass instance.
    /// </summary>
    [CoClass(typeof(UpdProcessesClass))]
    [Guid("AFF11453-43C4-4926-B3A5-68E671C031C1")]
    [ComImport()]
    public interface UpdProcesses : IUpdProcesses {
    }
    
    /// <summary>
    /// Classe coclasse UpdProcessesClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("7B1D7446-EC38-40AB-9F58-0ACA9AF1CD5B")]
    [ComImport()]
    public class UpdProcessesClass : IUpdProcesses, UpdProcesses, IEnumerable {
        
        /// <summary>
        /// DispId -4 is the new-enum slot. EnumeratorToEnumVariantMarshaler adapts the component's
        /// IEnumVARIANT to IEnumerator, and FRestricted keeps it out of scripted member lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
