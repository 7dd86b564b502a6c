/*
 * Declares the dispatch interface through which the component raises events, and the delegates
 * that managed handlers use to receive them. Each delegate mirrors one interface method argument
 * for argument, so both sides must change together.
 */
namespace CalnoNia {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
 

    /// <summary>
    /// Interface _IwodAppUpdateEvents
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("83EB366C-5E0C-418E-A683-66DF64AE4139")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("CloseApp")]
    public interface _IwodAppUpdateEvents {
        
        /// <summary>
        /// DispId 0 is the default dispatch member, which is why DefaultMember names CloseApp.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0)]
        void CloseApp();

        /// <summary>
        /// PreserveSig means a call on this interface does not turn a failing HRESULT into an
        /// exception. NewFiles and ErrorCode arrive as plain ints and ErrorText as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void CheckDone(int NewFiles, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void StateChange(UpdateStates OldState);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void UpdateDone(int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FileStart([MarshalAs(UnmanagedType.Interface)] UpdFile File);

        /// <summary>
        /// For a percentage, use Position * 100 / Total: 512 of 2048 gives 25. Skip the case where
        /// Total is 0, and widen to long, because int Position * 100 overflows once Position passes
        /// about 21.4 million.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void FileProgress([MarshalAs(UnmanagedType.Interface)] UpdFile File, int Position, int Total);

        /// <summary>
        /// File is the same interface type that Add returns, so handlers can read the item the
        /// component is reporting on.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void FileDone([MarshalAs(UnmanagedType.Interface)] UpdFile File, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void DownloadDone(int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void PrevDetected();
    }
}
    

namespace CalnoNia {
    using System;
    using System.Runtime.InteropServices;
    
 

    /// <summary>
    /// ComVisible(false) keeps the handler delegates out of any exported type library. Their
    /// parameter marshalling, BStr strings and interface pointers, must match the event methods
    /// above, or arguments arrive corrupted.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IwodAppUpdateEvents_CloseAppEventHandler();
    
    [ComVisible(false)]
    public delegate void _IwodAppUpdateEvents_CheckDoneEventHandler(int NewFiles, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);

    [ComVisible(false)]
    public delegate void _IwodAppUpdateEvents_StateChangeEventHandler(UpdateStates OldState);
    
    [ComVisible(false)]
    public delegate void _IwodAppUpdateEvents_UpdateDoneEventHandler(int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);

    [ComVisible(false)]
    public delegate void _IwodAppUpdateEvents_FileStartEventHandler([MarshalAs(UnmanagedType.Interface)] UpdFile File);
    
    [ComVisible(false)]
    public delegate void _IwodAppUpdateEvents_FileProgressEventHandler([MarshalAs(UnmanagedType.Interface)] UpdFile File, int Position, int Total);

    [ComVisible(false)]
    public delegate void _IwodAppUpdateEvents_FileDoneEventHandler([MarshalAs(UnmanagedType.Interface)] UpdFile File, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);
    
    [ComVisible(false)]
    public delegate void _IwodAppUpdateEvents_DownloadDoneEventHandler(int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);
    
    [ComVisible(false)]
    public delegate void _IwodAppUpdateEvents_PrevDetectedEventHandler();
}
