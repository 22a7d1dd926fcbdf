namespace MinoZo
{
    /// <summary>
    /// The Disappearing Ink choices of one send. A value type: Utilities.InitDisappearingInkStruct
    /// gives the defaults, the caller fills in the rest and hands it to
    /// Utilities.CreateRegDataFileStream.
    /// </summary>
    internal struct DisappearingInkProperties
    {
        internal bool Enabled { get; set; }
        internal bool Encrypt { get; set; }
        internal string LinkText { get; set; }
        internal string CustomText { get; set; }
        internal int ViewDuration { get; set; }
        internal int ViewNum { get; set; }
        internal bool To { get; set; }
        internal bool Cc { get; set; }
        internal bool Bcc { get; set; }
    }
}
