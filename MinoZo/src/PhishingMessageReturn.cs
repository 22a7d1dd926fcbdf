namespace MinoZo
{
    /// <summary>
    /// How suspicious the sender of a message is, from the age of its domain: NA needs no
    /// notice, Caution gets the caution text and Warning the warning text (Connect.cs).
    /// </summary>
    internal enum PhishingMessageStatus : int
    {
        NA = 0,
        Caution = 1,
        Warning = 2
    }

    /// <summary>
    /// Result of Utilities.IsMailItemAWhale: the status and the sender address it was found for.
    /// </summary>
    internal class PhishingMessageReturn
    {
        internal PhishingMessageStatus Status { get; set; } = PhishingMessageStatus.NA;
        internal string Email { get; set; } = "";
    }
}
