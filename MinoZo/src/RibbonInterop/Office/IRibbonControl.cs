using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MinoZo.RibbonInterop.Office
{
	/// <summary>
	/// Represents an individual instance of a control that is included either in the explorer pane, 
	/// the inspector pane, or on the Backstage Options tab.
	/// </summary>
	[ComImport()]
	[TypeLibType(0x1000 | 0x40)]
	[Guid("000C0395-0000-0000-C000-000000000046")]
	public interface IRibbonControl
	{
		/// <summary>
		/// Dispatch IDs and the GUID must match the Office type library exactly; the host calls
		/// members by these IDs, not by name.
		/// </summary>
		[DispId(1)]
		string Id
		{
			// InternalCall with a Runtime code type tells the CLR there is no managed body; every
			// call goes through the COM object.
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Context is marshaled as IDispatch, so the host window or item arrives as a late-bound
		/// COM object and must be cast to the matching interop type before use.
		/// </summary>
		[DispId(2)]
		object Context
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(2)]
			[return: MarshalAsAttribute(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(3)]
		string Tag
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}

}
