/*
 * Declares managed views of Redemption COM types for attachments, attachment lists, folders,
 * folder fields and items, plus a fuzzy match-level enum and an item-added callback. Each
 * interface is imported by GUID and marked TypeIdentifier, so the runtime can treat it as the same
 * type as an equally identified copy embedded elsewhere. No member has a managed body: the runtime
 * forwards each call to the COM object. The DispIds and the MarshalAs hints (BSTR strings, VARIANT
 * objects, interface pointers) decide how arguments cross the COM boundary, so they must agree
 * with the server's type library.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Redemption
{
	/// <summary>
	/// The scope GUID plus the name give this enum a type identity, so a copy with the same
	/// identity embedded in another assembly counts as the same type.
	/// </summary>
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.ContentFuzzyLevel")]
	[Guid("823AB0DF-C036-41DE-9A02-005EA9B5191E")]
	public enum ContentFuzzyLevel
	{
		/// <summary>
		/// The low values pick one match mode: 0 whole string, 1 substring, 2 prefix. The high
		/// values are separate bits ORed onto that mode; for example, FL_SUBSTRING | FL_IGNORECASE
		/// is 1 + 65536 = 65537.
		/// </summary>
		FL_FULLSTRING = 0,
		FL_PREFIX = 2,
		FL_SUBSTRING = 1,
		FL_IGNORECASE = 65536,
		FL_IGNORENONSPACE = 131072,
		FL_LOOSE = 262144,
	}

	/// <summary>
	/// ComImport means no managed implementation exists. The runtime binds this interface to the
	/// COM object through the GUID below, and declaration order sets the vtable slots, so members
	/// must not be reordered or inserted.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("5C3D4791-B887-490E-8253-CCC0BC7E15C9")]
	public interface IRDOAttachment : _MAPIProp
	{
		/// <summary>
		/// IndexerName makes the C# indexer compile as a property named Fields, so obj[tag] reads
		/// or writes one property. The tag and the value both travel as VARIANTs.
		/// </summary>
		[IndexerName("Fields")]
		[DispId(3)]
		object this[[In][MarshalAs(UnmanagedType.Struct)] object PropTag]
		{
			// InternalCall with the Runtime code type leaves the accessor without a body; the
			// runtime generates the call into the COM object.
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(3)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		/// <summary>
		/// Strings cross as BSTRs in both directions. The setter's In marks the value as going to
		/// the object only.
		/// </summary>
		[DispId(103)]
		string DisplayName
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(103)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(103)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(104)]
		string FileName
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(104)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(104)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Type, like Size below, declares only a getter, so managed code can read it but not
		/// assign it.
		/// </summary>
		[DispId(9)]
		rdoAttachmentType Type
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(9)]
			get;
		}
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(10)]
		void Delete();
		/// <summary>
		/// The path goes to the COM object as a BSTR; that object alone decides what happens with
		/// an existing or invalid path.
		/// </summary>
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(11)]
		void SaveAsFile([In][MarshalAs(UnmanagedType.BStr)] string Path);
		[DispId(12)]
		string AsText
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(12)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(12)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(14)]
		int Size
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(14)]
			get;
		}
		[DispId(0x60030018)]
		string ContentID
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(0x60030018)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(0x60030018)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0x6003001A)]
		string ContentLocation
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(0x6003001A)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(0x6003001A)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}


	/// <summary>
	/// Deriving from IEnumerable gives callers GetEnumerator, so the collection can be walked with
	/// foreach.
	/// </summary>
	[ComImport]
	[Guid("9ED8DA28-908D-4DA3-B7AC-8DF8587A9DD0")]
	[TypeIdentifier]
	public interface IRDOAttachments : IEnumerable
	{
		[DispId(80)]
		int Count
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(80)]
			get;
		}

		/// <summary>
		/// Only Source is required. For each omitted Optional VARIANT parameter, C# passes
		/// Type.Missing, so the COM object picks the value used.
		/// </summary>
		[DispId(101)]
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOAttachment Add([In][MarshalAs(UnmanagedType.Struct)] object Source, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Type, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Position, [Optional][In][MarshalAs(UnmanagedType.Struct)] object DisplayName);

		/// <summary>
		/// Remove takes a plain int, while the indexer and Item take the index as a VARIANT.
		/// </summary>
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(84)]
		void Remove([In] int Index);

		/// <summary>
		/// DispId 0 makes this indexer the default member for late-bound callers; IndexerName emits
		/// it as a property named _Item.
		/// </summary>
		[DispId(0)]
		[IndexerName("_Item")]
		RDOAttachment this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOAttachment Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
	}

	[ComImport]
	[Guid("3765DFB0-1F1A-420D-8E8D-7A4671CB8B5B")]
	[TypeIdentifier]
	[DefaultMember("_Item")]
	public interface IRDOFolderFields : IEnumerable
	{
		/// <summary>
		/// Name is the only required argument. Type, GUID and DisplayFormat travel as VARIANTs and
		/// may be omitted.
		/// </summary>
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(0x60020003)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOFolderField Add([In][MarshalAs(UnmanagedType.BStr)] string Name, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Type, [Optional][In][MarshalAs(UnmanagedType.Struct)] object GUID, [Optional][In][MarshalAs(UnmanagedType.Struct)] object DisplayFormat);
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(0x60020005)]
		void Save();
		/// <summary>
		/// Find looks up a field by its BSTR name and returns whatever interface pointer the COM
		/// object supplies.
		/// </summary>
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(201)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOFolderField Find([In][MarshalAs(UnmanagedType.BStr)] string Name);
	}

	[ComImport]
	[Guid("E7707B13-1256-4BB0-A1AB-A59F1B6EEF9C")]
	[TypeIdentifier]
	[DefaultMember("_Item")]
	public interface IRDOFolders : IEnumerable
	{
		/// <summary>
		/// Add takes the folder name as a BSTR and an optional VARIANT Type.
		/// </summary>
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOFolder Add([In][MarshalAs(UnmanagedType.BStr)] string Name, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Type);
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOFolder Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
	}

	[ComImport]
	[TypeIdentifier]
	[DefaultMember("_Item")]
	[Guid("F8408EB8-6B65-4704-810C-29795E67C0DD")]
	public interface IRDOItems : IEnumerable
	{
		/// <summary>
		/// Count declares only a getter, so the item total is read-only here.
		/// </summary>
		[DispId(1)]
		int Count
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(1)]
			get;
		}

		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOMail Add([Optional][In][MarshalAs(UnmanagedType.Struct)] object Type);

		[DispId(13)]
		MAPITable MAPITable
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(13)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Find takes a filter string, while FindNext takes no arguments, so FindNext can only
		/// continue from search state that the COM object keeps after Find.
		/// </summary>
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[DispId(0x6002000E)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOMail Find([In][MarshalAs(UnmanagedType.BStr)] string Filter);

		[DispId(0x6002000F)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		RDOMail FindNext();
	}

	/// <summary>
	/// The scope GUID and the name give this delegate a type identity for equivalence. Handlers
	/// receive the added item as a COM interface pointer.
	/// </summary>
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.IRDOItemsEvents_ItemAddEventHandler")]
	public delegate void IRDOItemsEvents_ItemAddEventHandler([In][MarshalAs(UnmanagedType.Interface)] RDOMail Item);
}
