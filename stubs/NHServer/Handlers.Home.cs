// NHServer (stand-in for the survey server): Home port (and LookupValues' Ping).
using Bravilio.NH.HomeServiceReference;

namespace NHServer
{
    public partial class Operations
    {
        PingResponse Ping(PingRequest request) => new PingResponse { success = true };

        Bravilio.NH.LookupValuesServiceReference.PingResponse Ping(Bravilio.NH.LookupValuesServiceReference.PingRequest request) =>
            new Bravilio.NH.LookupValuesServiceReference.PingResponse { success = true };

        /// <summary>Recomputes the completion flags of the event's investigations from their surveyors' flags (Handlers.Investigation.cs).</summary>
        CalculateCompletionStatusesResponse CalculateCompletionStatuses(CalculateCompletionStatusesRequest request)
        {
            CalculateInvestigationCompletion(request.eventId);
            return new CalculateCompletionStatusesResponse { success = true };
        }
    }
}
