using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
	/// <summary>
	/// Exposes AxHost's protected conversion of an Image to an OLE picture (IPictureDisp), which
	/// the ribbon takes as a control image. The class id is a placeholder; no control is hosted.
	/// </summary>
	internal class MyAxHost : AxHost
	{
		internal MyAxHost() : base("59EE46BA-677D-4d20-BF10-8D8067CB8B33")
		{
		}

		internal object IPictureDispFromImage(Image image)
		{
			return GetIPictureDispFromPicture(image);
		}
	}
}
