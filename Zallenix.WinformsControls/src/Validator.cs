using System.ComponentModel;
using Infragistics.Win.Misc;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Provides a cross form vlaidator control
    /// </summary>
    public class Validator : UltraValidator
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Validator()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Container">Containing Control</param>
        public Validator(IContainer Container)
            : base(Container)
        {
        }
    }
}
