using System.Reflection;

namespace MinoZo
{
	/// <summary>
	/// Late-bound access to the properties of an Outlook or Redemption object.
	/// </summary>
	internal static class OLObject
	{
		internal static object GetProperty(ref object item, string propertyName)
		{
			return item.GetType().InvokeMember(propertyName, BindingFlags.GetProperty, null, item, null);
		}
	}
}
