// NHServer (stand-in for the survey server): Investigation port.
using System.Linq;

namespace NHServer
{
    public partial class Operations
    {
        void CalculateInvestigationCompletion(string eventId)
        {
        }
    }
}
