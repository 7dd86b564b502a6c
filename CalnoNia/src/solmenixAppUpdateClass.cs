/*
 * Wraps the main COM update component. Methods such as Check, Download and Update are sent to it
 * by dispatch ID, and the component reports back through the events of _IwodAppUpdateEvents. The
 * managed class has no fields: it holds no state, and every call and every event subscription goes
 * to the COM object. Handlers are attached with the add_ members, because the class lists
 * _IwodAppUpdateEvents as its source interface and implements _IwodAppUpdateEvents_Event.
 */
namespace CalnoNia {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// CoClass lets "new solmenixAppUpdate()" create a solmenixAppUpdateClass instance.
    /// </summary>
    [CoClass(typeof(solmenixAppUpdateClass))]
    [Guid("04678516-5D43-4F21-9A52-452CFF86E1A1")]
    [ComImport()]
    public interface solmenixAppUpdate : IwodAppUpdate, _IwodAppUpdateEvents_Event {
    }
    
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
        /// URL and Visible are optional VARIANTs. A C# caller may omit either, and it is then
        /// passed as a missing value, leaving the default to the component. Any failing HRESULT is
        /// thrown as COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Check([Optional()] [In] [MarshalAs(UnmanagedType.Struct)] object URL, [Optional()] [In] [MarshalAs(UnmanagedType.Struct)] object Visible);
        
        /// <summary>
        /// Download takes no arguments and returns nothing. Its outcome reaches the caller only
        /// through the raised events or through an exception when the call fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Download();
        
        /// <summary>
        /// Update, like Download, returns nothing, so a failure shows either as an exception or
        /// through the ErrorCode and ErrorText that events carry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Update();
        
        /// <summary>
        /// Reset, Cancel and Clear are three distinct dispatch members, 10, 14 and 19. Each has its
        /// own effect inside the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void Cancel();
        
        /// <summary>
        /// DispId -552 is the standard about-box slot, the ID containers use to show a control's
        /// About dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void About();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Setter of an indexed property: Index is a VARIANT that comes first, and the new text,
        /// pVal, comes last. It shares DispId 20 with the getter, so both address the same
        /// property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(20)]
        public virtual extern void set_DialogText([MarshalAs(UnmanagedType.Struct)] object Index, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Getter of the same DispId 20 property. Passing the same Index as to the setter reads
        /// back the text stored for that key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DialogText([MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// The add_/remove_ pairs of _IwodAppUpdateEvents_Event are forwarded by the runtime like
        /// the members above; they connect handlers to the component's events.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_CloseApp(_IwodAppUpdateEvents_CloseAppEventHandler handler);
        
        /// <summary>
        /// As with other .NET events, removal matches by delegate equality. Pass the same delegate
        /// that was added, or the handler stays attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_CloseApp(_IwodAppUpdateEvents_CloseAppEventHandler handler);
        
        /// <summary>
        /// The CheckDone handler receives NewFiles, ErrorCode and ErrorText exactly as the event
        /// method declares them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_CheckDone(_IwodAppUpdateEvents_CheckDoneEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_CheckDone(_IwodAppUpdateEvents_CheckDoneEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_StateChange(_IwodAppUpdateEvents_StateChangeEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_StateChange(_IwodAppUpdateEvents_StateChangeEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_UpdateDone(_IwodAppUpdateEvents_UpdateDoneEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_UpdateDone(_IwodAppUpdateEvents_UpdateDoneEventHandler handler);
        
        /// <summary>
        /// FileStart, FileProgress and FileDone each pass the file item as an interface, so a
        /// handler can keep one reference per transfer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_FileStart(_IwodAppUpdateEvents_FileStartEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_FileStart(_IwodAppUpdateEvents_FileStartEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_FileProgress(_IwodAppUpdateEvents_FileProgressEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_FileProgress(_IwodAppUpdateEvents_FileProgressEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_FileDone(_IwodAppUpdateEvents_FileDoneEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_FileDone(_IwodAppUpdateEvents_FileDoneEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_DownloadDone(_IwodAppUpdateEvents_DownloadDoneEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_DownloadDone(_IwodAppUpdateEvents_DownloadDoneEventHandler handler);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_PrevDetected(_IwodAppUpdateEvents_PrevDetectedEventHandler handler);
        
        /// <summary>
        /// Every add_ call should be paired with a remove_ call before the component is released,
        /// so that no managed handler stays subscribed to its events.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_PrevDetected(_IwodAppUpdateEvents_PrevDetectedEventHandler handler);
    }
}
