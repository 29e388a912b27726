/*
 * Transfer direction enum, with Import sharing MPORT's value, plus a plain three-string data
 * struct.
 */
using Zallenix.Core.Extensions;

namespace Zallenix.Transfer
{
    public enum GeneralTransferType
    {
        MPORT,
        XPORT,
        Import = MPORT
    }
    public struct CLIATransferInfo
    {
        public string ProvNum;
        public string FacIntID;
        public string TrackID;
    }
}
