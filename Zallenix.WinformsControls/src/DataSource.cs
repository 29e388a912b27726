using System.ComponentModel;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// DataSource Control
    /// </summary>
    public class DataSource : Infragistics.Win.UltraWinDataSource.UltraDataSource
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataSource()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Containing Control</param>
        public DataSource(IContainer container)
            : base(container)
        {            
        }
    }
}
