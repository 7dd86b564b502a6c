namespace CalnoNia {
    using System;
    using System.Collections;
    
    
    /// <summary>
    ///Proxy server types
    ///</summary>
    public enum ProxyTypes {
        
        /// <summary>
        /// These numeric values go to the component unchanged, so reordering or renumbering them
        /// changes what it receives.
        /// </summary>
        ProxyNone = 0,
        
        ProxySocks = 1,
        
        ProxyWEBStandard = 2,
        
        ProxyWindows = 3,
    }
    
    /// <summary>
    ///Collection of UpdMessages
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("EFB0E17E-6556-45AA-863C-6D42CBDBC36B")]
    public interface IUpdMessages : IEnumerable {
        
        /// <summary>
        ///Enumerator
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator() ;
    }
    
    /// <summary>
    ///Collection of all updatable files
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("1066FA28-193D-4744-A7D1-B7E289FB630F")]
    public interface IUpdFiles : IEnumerable {
        
        /// <summary>
        ///Add an UpdFile to the Collection
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        UpdFile Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name) ;
        
        /// <summary>
        ///Enumerator
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator() ;
    }
    
    /// <summary>
    /// DefaultMember makes Filename the default property when the object is used through late
    /// binding.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Filename")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("1DC14399-751C-4E98-95A1-AC9C46257C15")]
    public interface IUpdProcess {
        
        /// <summary>
        ///will terminate the process (using the TerminateProcess Windows API call). Only use as last resort! Don\'t forget, the updated application will 
        ///also be stopped immediately.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Terminate() ;
        
        /// <summary>
        ///will send a WM_CLOSE to all process windows (works best with the intended application)
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Close() ;
    }
    
    /// <summary>
    ///UpdFile class
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("36238D99-3221-4EDF-80BD-966BF4EB227A")]
    public interface IUpdFile {
        
        /// <summary>
        ///Versions value from the new file(s)
        ///</summary>
        /// <param name="Index" Type="int">
        ///0...2
        ///</param>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int get_NewVersionInt(int Index) ;
        
        /// <summary>
        ///Versions value from the new file(s)
        ///</summary>
        /// <param name="Index" Type="int">
        ///0...2
        ///</param>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void set_NewVersionInt(int Index, [System.Runtime.InteropServices.In()] int pVal) ;
    }
    
    /// <summary>
    ///Collection of updatable processes
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("AFF11453-43C4-4926-B3A5-68E671C031C1")]
    public interface IUpdProcesses : IEnumerable {
        
        /// <summary>
        ///Enumerator
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator() ;
    }
    
    /// <summary>
    ///main class (interface IwodAppUpdate)
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("04678516-5D43-4F21-9A52-452CFF86E1A1")]
    public interface IwodAppUpdate {
        
        /// <summary>
        ///Will start the check
        ///</summary>
        /// <param name="URL" Type="Object">
        ///[optional] URL to version.ini
        ///</param>
        /// <param name="Visible" Type="Object">
        ///[optional] show dialog
        ///</param>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Check(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs
                    (System.Runtime.InteropServices.UnmanagedType.Struct)] object URL, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs
                    (System.Runtime.InteropServices.UnmanagedType.Struct)] object Visible) ;
        
        /// <summary>
        ///method will download the new files
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Download() ;
        
        /// <summary>
        ///method updates the files: replaces the old files with the new files
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Update() ;
        
        /// <summary>
        ///method reset the status of the update object
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void Reset() ;
        
        /// <summary>
        ///method cancels the download
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void Cancel() ;
        
        /// <summary>
        ///method shows the AboutBox
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void About() ;
        
        /// <summary>
        ///method removes all files and update requests
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        void Clear() ;
        
        /// <summary>
        ///Properties of the Dialogs (copy to client object if needed)
        ///</summary>
        /// <param name="Index" Type="Object">
        ///Type or name of the property: DialogDescription, DialogTitle, Label1Caption, Label2Caption, Label3Caption, ListFilesHeader
        ///</param>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_DialogText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index) ;
        
        /// <summary>
        ///Properties of the Dialogs (copy to client object if needed)
        ///</summary>
        /// <param name="Index" Type="Object">
        ///Type or name of the property: DialogDescription, DialogTitle, Label1Caption, Label2Caption, Label3Caption, ListFilesHeader
        ///</param>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void set_DialogText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal) ;
    }
}
