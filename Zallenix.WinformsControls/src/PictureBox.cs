using Infragistics.Win.Misc;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Picture Box
    /// </summary>
    public class PictureBox : UltraPictureBox
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PictureBox()
            : base()
        {
        }
    }
}
