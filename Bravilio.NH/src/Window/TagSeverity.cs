namespace Bravilio.NH.Window
{
    /// <summary>
    /// Used in conjunction with the Tag Severity service - this is not a service-oriented structure.
    /// </summary>
    public struct TagSeverity
    {
        /// <summary>
        /// The support tag ID
        /// </summary>
        public string TagID;

        /// <summary>
        /// The severity level of the tag
        /// </summary>
        public int Severity;
    }
}
