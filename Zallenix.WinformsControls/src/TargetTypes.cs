namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Direction of a state in a progression; the stored values are 0 and 1.
    /// </summary>
    public enum TargetTypes
    {
        /// <summary>
        /// Source - previous state in progression
        /// </summary>
        Source = 0,
        /// <summary>
        /// Destination - subsequent state in progression
        /// </summary>
        Destination = 1      
    }
}
