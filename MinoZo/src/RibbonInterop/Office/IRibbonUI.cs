using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MinoZo.RibbonInterop.Office
{
	/// <summary>
	/// The ribbon the host hands to Ribbon_OnLoad. Invalidate makes the host query every callback
	/// of the add-in's controls again.
	/// </summary>
	[ComImport()]
	[TypeLibType(0x1000 | 0x40)]
	[Guid("000C03A7-0000-0000-C000-000000000046")]
	public interface IRibbonUI
	{
		[DispId(1)]
		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void Invalidate();
	}
}
