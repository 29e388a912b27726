/*
 * Declares an empty report manager class with only a default constructor.
 */
namespace Zallenix.MDS30
{
    class ReportManager
    {
        public ReportManager()
        {
        }
    }
}
