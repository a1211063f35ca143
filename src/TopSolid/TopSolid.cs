/*
 * Declares the COM interfaces through which managed code drives an external application. From
 * IApplication a caller reaches the current document or the Documents collection, which opens or
 * adds an ITopDocument. A document's Elements, and SearchElementByName, yield IElement objects. An
 * element can be passed to GetBOM2 to get a bill of materials, whose lists come back as VARIANT
 * out parameters. Each member carries the DispId under which the host exposes it to IDispatch
 * callers.
 */
namespace TopSolid
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Reflection;

    /// <summary>
    /// DefaultMember("Name") makes Name the default member, which matches Name's DispId 0, the COM
    /// id reserved for an object's default value.
    /// </summary>
    [ComImport, Guid("A90F96CE-7957-42A0-9663-12A142ECCFF0"), DefaultMember("Name"), TypeIdentifier]
    public interface IApplication
    {
        [DispId(0)]
        string Name
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The getter and setter share DispId 3, so they are the property-get and property-put of
        /// one COM property.
        /// </summary>
        [DispId(3)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            set;
        }

        /// <summary>
        /// Comes back as an interface pointer marshaled straight to ITopDocument, so the caller
        /// needs no cast.
        /// </summary>
        [DispId(4)]
        ITopDocument CurrentDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(6)]
        IDocuments Documents
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Ends the host application, so any IDocuments or ITopDocument references obtained earlier
        /// should not be used after this call.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void Quit();
        /// <summary>
        /// The macro path crosses as a BSTR, which is the same marshaling that every string
        /// parameter in these interfaces uses.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        void ExecuteMacro([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Only a getter is declared, so MainWindow is read-only from managed code.
        /// </summary>
        [DispId(30)]
        int MainWindow
        {
            [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// ExecuteMacroKeepStack and the Push and Get stack members below have separate,
        /// non-consecutive DispIds. Keep each id as declared, since the id and not the name selects
        /// the host method for IDispatch callers.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        void ExecuteMacroKeepStack([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall)]
        void PushIntegerOnStack([In] int Value);
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)]
        void PushStringOnStack([In, MarshalAs(UnmanagedType.BStr)] string Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        void PushElementOnStack([In, MarshalAs(UnmanagedType.Interface)] IElement Element);
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)]
        int GetIntegerFromStack();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStringFromStack();
    }

    /// <summary>
    /// The coclass interface of the application, with IApplication's Guid: callers cast the
    /// instance made from the class id to it.
    /// </summary>
    [ComImport, CompilerGenerated, Guid("A90F96CE-7957-42A0-9663-12A142ECCFF0"), CoClass(typeof(object)), TypeIdentifier]
    public interface Application : IApplication
    {
    }

    /// <summary>
    /// Both methods hand back every list as an out object marshaled as a VARIANT
    /// (UnmanagedType.Struct). Each result arrives boxed and must be cast by the caller to the
    /// array or value it holds.
    /// </summary>
    [ComImport, Guid("C771C694-D54E-4170-9FD5-A9E6F2722DE5"), TypeIdentifier]
    public interface IBOM
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void GetAllStructureWithEltIds([MarshalAs(UnmanagedType.Struct)] out object ElementIdsList, [MarshalAs(UnmanagedType.Struct)] out object LevelList, [MarshalAs(UnmanagedType.Struct)] out object DesignationList, [MarshalAs(UnmanagedType.Struct)] out object ReferenceList, [MarshalAs(UnmanagedType.Struct)] out object ElementCountList, [MarshalAs(UnmanagedType.Struct)] out object PropertiesList);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAllElementIds([MarshalAs(UnmanagedType.Struct)] out object ElementIdsList, [MarshalAs(UnmanagedType.Struct)] out object LevelList, [MarshalAs(UnmanagedType.Struct)] out object BomLineList);
    }

    /// <summary>
    /// The coclass interface of a bill of materials, with IBOM's Guid, as ITopDocument.GetBOM2
    /// returns it.
    /// </summary>
    [ComImport, CompilerGenerated, Guid("C771C694-D54E-4170-9FD5-A9E6F2722DE5"), CoClass(typeof(object)), TypeIdentifier]
    public interface BOM : IBOM
    {
    }

    /// <summary>
    /// Inheriting IEnumerable lets a foreach loop walk the open documents.
    /// </summary>
    [ComImport, Guid("57B4DAAF-EE50-4AB3-BAB5-86E02D8977D1"), DefaultMember("Item"), TypeIdentifier]
    public interface IDocuments : IEnumerable
    {
        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            get;
        }

        /// <summary>
        /// Type and ReadOnly are optional. Leaving out ReadOnly opens the document writable.
        /// Documents is a further VARIANT out value besides the returned document.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITopDocument Open([In, MarshalAs(UnmanagedType.BStr)] string Path, [Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue(""), In] string Type, [Optional, In, DefaultParameterValue(false)] bool ReadOnly, [Optional, MarshalAs(UnmanagedType.Struct)] out object Documents);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITopDocument Add([MarshalAs(UnmanagedType.BStr), In] string Name);
    }

    /// <summary>
    /// Identifier is get-only, while Name has a getter and setter that share DispId 4, so an
    /// element can be renamed through this interface.
    /// </summary>
    [ComImport, Guid("41A6008A-2532-48E3-91D9-F6E9AED6DD7B"), TypeIdentifier]
    public interface IElement
    {
        [DispId(3)]
        int Identifier
        {
            [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(4)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            set;
        }
    }

    [ComImport, Guid("28218166-DC32-44AD-BE7A-FAEEA1B08774"), TypeIdentifier]
    public interface IElements : IEnumerable
    {
        /// <summary>
        /// The index crosses as a VARIANT, so it is typed only as object on the managed side.
        /// </summary>
        [DispId(0)]
        IElement this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Count is read-only and shares DispId 1 with IDocuments.Count.
        /// </summary>
        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            get;
        }
    }

    /// <summary>
    /// Elements gives the element collection of the document, and the other members save, close,
    /// set properties, search by name and build a bill of materials.
    /// </summary>
    [ComImport, Guid("50E7A8E1-34BC-4B7A-A2CB-EB2241E04A70"), TypeIdentifier]
    public interface ITopDocument
    {
        [DispId(3)]
        IElements Elements
        {
            [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(12)]
        string FullName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// AskUser defaults to false, so a call with only a path saves without the host prompting.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveAs([MarshalAs(UnmanagedType.BStr), In] string Path, [In] bool AskUser = false);
        /// <summary>
        /// With both defaults a call closes the document without saving and without asking the
        /// user.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void Close([In] bool SaveChanges = false, [In] bool AskUser = false);
        /// <summary>
        /// Property name and value are both passed as BSTR strings.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        void SetProperty([MarshalAs(UnmanagedType.BStr), In] string Property, [MarshalAs(UnmanagedType.BStr), In] string Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IElement SearchElementByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Returns the BOM coclass interface rather than IBOM. GroupElt and GetFirstElt default to
        /// false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BOM GetBOM2([In, MarshalAs(UnmanagedType.Interface)] IElement Element, [MarshalAs(UnmanagedType.BStr), In] string BOMPath, [In] bool GroupElt = false, [In] bool GetFirstElt = false);
    }

    /// <summary>
    /// A set element, such as a document's $SET_USERINFO: an IElement of the document cast to
    /// Set, whose Elements are the elements the set holds. Only what callers use is declared.
    /// </summary>
    [ComImport, Guid("D917D74D-9FBF-4C8A-9554-8AD7D5D31EC6"), TypeIdentifier]
    public interface Set
    {
        /// <summary>
        /// Unlike the other members here, this property has no DispId attribute.
        /// </summary>
        IElements Elements
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
