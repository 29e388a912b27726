/*
 * A view model that only stores the navigation service passed to its constructor and adds no
 * properties or commands beyond ViewModelBase.
 */
using Zallenix.Core;

using Bravilio.NH.Model;
using Bravilio.NH.PotentialCitationServiceReference;
using Bravilio.NH.Service;

using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel {
  public class ProceduresGuideViewModel : ViewModelBase {
    private readonly IFrameNavigationService navigationService;

    public ProceduresGuideViewModel(IFrameNavigationService navigationService) {
      this.navigationService = navigationService;

    }

  }
}
