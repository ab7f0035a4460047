/*
 * Declares the Shell32 COM dispatch interfaces Folder and FolderItem as embedded interop types, so
 * code can ask a shell folder for an item by name and read its detail columns. The GUIDs and
 * DispIds must stay as they are, because they identify the interfaces and bind each call to the
 * shell objects. Each _VtblGapN_M placeholder stands for M members that are not declared here, so
 * every declared member keeps its slot in the interface's vtable.
 */
namespace Shell32
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("BBCBDE60-C3FF-11CE-8350-444553540000"), CompilerGenerated, DefaultMember("Title"), TypeIdentifier]
    [ComImport]
    public interface Folder
    {
        [DispId(0)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        void _VtblGap1_4();
        /// <summary>
        /// Looks up an item of this folder by its file name and returns it as a FolderItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FolderItem ParseName([In, MarshalAs(UnmanagedType.BStr)] string bName);
        void _VtblGap2_3();
        /// <summary>
        /// Returns the text of the shell's detail column iColumn for vItem, which is usually a
        /// FolderItem obtained from ParseName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDetailsOf([In, MarshalAs(UnmanagedType.Struct)] object vItem, [In] int iColumn);
    }

    [Guid("FAC32C80-CBE4-11CE-8350-444553540000"), CompilerGenerated, TypeIdentifier, DefaultMember("Name")]
    [ComImport]
    public interface FolderItem
    {
        void _VtblGap1_2();
        /// <summary>
        /// Name is the interface's default member and can be read or set.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
