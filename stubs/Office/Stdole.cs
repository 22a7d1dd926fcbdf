// Stands in for stdole (stdole.dll): the OLE picture interface that ribbon image callbacks return.
using System.Runtime.InteropServices;

namespace stdole
{
	[ComImport, Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPictureDisp { }
}
