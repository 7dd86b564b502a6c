/*
 * Declares the managed view of the component's file object. UpdFile is the interface callers use,
 * and UpdFileClass is the COM class behind it. The class's two methods have no managed bodies;
 * each is a runtime call into the component.
 */
namespace CalnoNia {
    using System;
    
    
    /// <summary>
    /// CoClassAttribute lets C# code write new UpdFile(), which creates an UpdFileClass. The GUID
    /// is the same as that of IUpdFile.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(UpdFileClass))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("36238D99-3221-4EDF-80BD-966BF4EB227A")]
    public interface UpdFile : IUpdFile {
    }
    
    /// <summary>
    ///UpdFile class
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("F6F916C7-76E6-4624-9E23-242BDF6073DD")]
    public class UpdFileClass : IUpdFile, UpdFile {
        
        /// <summary>
        /// The getter and setter share DispId 7, so late-bound callers see them as one indexed
        /// property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int get_NewVersionInt(int Index);
        
        /// <summary>
        /// There is no managed body; the runtime passes Index and pVal to the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void set_NewVersionInt(int Index, [System.Runtime.InteropServices.In()] int pVal);
    }
}
