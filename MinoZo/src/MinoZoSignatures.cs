namespace MinoZo
{
    /// <summary>
    /// Imported with "using static" by the send options dialog, which uses none of its members.
    /// </summary>
    internal static class MinoZoSignatures
    {
    }
}
