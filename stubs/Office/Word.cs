// Stands in for Microsoft.Office.Interop.Word: the Document that Inspector.WordEditor returns for a mail window.
namespace Microsoft.Office.Interop.Word
{
	public interface Range { string Text { get; set; } }
	public interface Document { string Name { get; } Range Content { get; } }
}
