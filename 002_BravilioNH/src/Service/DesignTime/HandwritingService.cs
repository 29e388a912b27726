using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    public partial class HandwritingService : IHandwritingService
    {
    }
}
