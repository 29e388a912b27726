namespace Bravilio.NH.Service {
    using Model;

    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface INgsSampleSizeService {
        /// <summary>
        /// Get SampleSize data
        /// </summary>
        /// <returns>NgsSampleSize value for given event version number and a number of residents</returns>
        NgsSampleSizeModel GetNgsSampleSizeForResidentCount(float inVersionNum, long inResidentCount);
    }
}
