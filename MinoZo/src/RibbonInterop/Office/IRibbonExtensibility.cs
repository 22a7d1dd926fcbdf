/*
 * Declares the Office ribbon extensibility COM interface under its fixed GUID. The host calls
 * GetCustomUI with a ribbon ID and receives the ribbon markup back as a BSTR string.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MinoZo.RibbonInterop.Office
{
	[TypeLibType(0x1000 | 0x40)]
	[Guid("000C0396-0000-0000-C000-000000000046")]
	[ComImport()]
	public interface IRibbonExtensibility
	{
		[DispId(1)]
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCustomUI([In][MarshalAs(UnmanagedType.BStr)] string RibbonID);
	}
}
