/*
 * Wraps a single COM object, with two parameterless actions forwarded to the component.
 * DefaultMember names Filename as the default member for late-bound callers.
 */
namespace CalnoNia {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// CoClass lets "new UpdProcess()" create a UpdProcessClass instance.
    /// </summary>
    [CoClass(typeof(UpdProcessClass))]
    [Guid("1DC14399-751C-4E98-95A1-AC9C46257C15")]
    [ComImport()]
    public interface UpdProcess : IUpdProcess {
    }
    
    /// <summary>
    /// Classe coclasse UpdProcessClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("8807A822-96A5-473C-9A91-2493F1B9661B")]
    [ComImport()]
    [DefaultMember("Filename")]
    public class UpdProcessClass : IUpdProcess, UpdProcess {
        
        /// <summary>
        /// Terminate and Close are separate dispatch members, 1 and 2, and what each does is
        /// decided by the component. A failing HRESULT is raised as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Terminate();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Close();
    }
}
