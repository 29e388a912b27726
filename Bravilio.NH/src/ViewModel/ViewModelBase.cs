using GalaSoft.MvvmLight;

namespace Bravilio.NH.ViewModel
{
  /// <summary>
  /// Base for this app's view models, with hooks that the frame navigation calls.
  /// </summary>
  public class ViewModelBase : GalaSoft.MvvmLight.ViewModelBase
  {
    /// <summary>
    /// Called when navigating to one page and no longer on another.
    /// </summary>
    /// <param name="parameters">Object passing data to and from calling pages.</param>
    public virtual void OnNavigateTo(ViewModelParameters parameters)
    {

    }

    /// <summary>
    /// Called when navigating away from one page to another.
    /// </summary>
    /// <param name="parameters">Object passing data to and from calling pages.</param>
    public virtual void OnNavigateAway(ViewModelParameters parameters)
    {
      // Leaving a page always runs Cleanup, so overrides of either method keep that behavior.
      Cleanup();
    }

    public override void Cleanup()
    {

    }
  }
}
