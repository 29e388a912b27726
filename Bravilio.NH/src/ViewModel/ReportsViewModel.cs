/*
 * Lists the reports that belong to the current page, lists every other visible report, and runs
 * whichever ones are checked. The view model wraps a ReportsGeneration, but the report array
 * behind it is static, so the service is asked for the list once and every instance works on the
 * same ReportModel objects and their IsChecked flags. ContextReports rebuilds the page list, and
 * AllReports relies on that list, so ContextReports must be read first. A run goes through the
 * whole array and dispatches each checked report by its Type: a fetched PDF, a stored document, or
 * a file or web address. Each result is opened by the shell.
 */
using Bravilio.NH.Helpers;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Command;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Input;
using System.Xml;

namespace Bravilio.NH.ViewModel
{
  /// <summary>
  /// This class contains properties that the main View can data bind to.
  /// <para>
  /// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
  /// </para>
  /// <para>
  /// You can also use Blend to data bind with the tool's support.
  /// </para>
  /// <para>
  /// See http://www.galasoft.ch/mvvm
  /// </para>
  /// </summary>
  public class ReportsViewModel : ViewModelBase
  {

    private readonly IFrameNavigationService navigationService;

    /// <summary>
    /// Initializes a new instance of the ReportsViewModel class.
    /// </summary>
    public ReportsViewModel(IFrameNavigationService navigationService)
    {
      this.navigationService = navigationService;

      // The run reads the shared array, so clearing the checks afterwards also clears them for
      // every other ReportsGeneration instance.
      RunReportsCommand = new ViewCommand(_ =>
                                          {
                                            UiServices.SetBusyState();
                                            _m_rptGen.runReports();
                                            foreach (ReportModel rm in _m_rptGen.ReportList)
                                            {
                                              rm.IsChecked = false;
                                            }
                                          });
    }

    #region Dispose
    /// <summary>
    /// Destructor
    /// </summary>
    ~ReportsViewModel()
    {
      Dispose(false);
    }
    /// <summary>
    /// Dispose object
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Dispose is really happening
    /// </summary>
    protected virtual void Dispose(bool inDisposing)
    {
      // Only an explicit Dispose reaches the generator; the finalizer path passes false and does
      // nothing.
      if (inDisposing == true)
      {
        _m_rptGen.Dispose();
      }
    }
    #endregion

    public string PrimaryContext {  get { return navigationService.CurrentPageKey; }  }

    /// <summary>
    /// Write-only and raises no change notice, so a new value only takes effect the next time
    /// ContextReports is read; null turns sub-context filtering off.
    /// </summary>
    public string SubContext { set {  if (_m_subContext != value)  _m_subContext = value;  } }

    public string ContextLabel
    {
      // For example, a label of "Residents" reads "Reports associated with the Residents view".
      get { return "Reports associated with the " + _m_contextLabel + " view";  } 
      set {
            if (_m_contextLabel != value)
            {
              _m_contextLabel = value;
              RaisePropertyChanged("ContextLabel");
            }
          }
    }

    public ObservableCollection<ReportModel> ContextReports
    {
      // Every read unchecks all shared reports and refills the same collection instance, so bound
      // views see a Clear followed by Adds rather than a new collection.
      get {
        // build the collection of context
        // clean up selection
        foreach (ReportModel rm in _m_rptGen.ReportList)
          rm.IsChecked = false;
        _m_currentContextCollection.Clear();
        // collect the context
        foreach (ReportModel rm in _m_rptGen.ReportList)
        {
          // Substring match on the report's side, so a PrimaryContext of "Home,Residents" matches
          // the page key "Residents".
          if (rm.PrimaryContext != null && rm.PrimaryContext.Contains(navigationService.CurrentPageKey))
          {
            if (_m_subContext == null || (rm.SubContext != null && rm.SubContext.Contains(_m_subContext)))
            {
              // Only a VisibleItem of exactly "1" counts as visible; null or any other text hides
              // the report.
              if ("1".Equals(rm.VisibleItem))
                _m_currentContextCollection.Add(rm);
            }
          }
        }
        return _m_currentContextCollection;
      }
    }
    /// <summary>
    /// Returns a new collection on each read: the visible reports minus any whose NgsReportID
    /// appears in the last built context list.
    /// </summary>
    public ObservableCollection<ReportModel> AllReports
    {
      get
      {
        //copy the report list to current collection
        ObservableCollection<ReportModel> allRptCollection = new ObservableCollection<ReportModel>(_m_rptGen.ReportList);
        // remove the non-visible
        for (int cnt = allRptCollection.Count - 1; cnt > -1; --cnt)
        {
          if (!"1".Equals(allRptCollection[cnt].VisibleItem))
            allRptCollection.RemoveAt(cnt);
        }
        // look for ones in the list
        for (int outCnt = 0; outCnt < _m_currentContextCollection.Count; ++outCnt)
        {
          // Counting down keeps RemoveAt from skipping the element that slides into the removed
          // slot, and it removes every entry that shares the ID.
          for (int cnt = allRptCollection.Count - 1; cnt > -1; --cnt )
          {
            if (string.Equals(_m_currentContextCollection[outCnt].NgsReportID, allRptCollection[cnt].NgsReportID))
              allRptCollection.RemoveAt(cnt);
          }
        }
        return allRptCollection;
      }
    }

    public ICommand RunReportsCommand { get; set; }

    #region Private Data
    private string _m_subContext;
    private string _m_contextLabel;

    /// <summary>
    /// Each view model builds its own generator, but all of them share the static report array.
    /// </summary>
    private ReportsGeneration _m_rptGen = new ReportsGeneration();
    private ObservableCollection<ReportModel> _m_currentContextCollection = new ObservableCollection<ReportModel>();
    #endregion
  } // class


  /// <summary>
  /// Generates reports associated to selections
  /// </summary>
  public class ReportsGeneration
  {
    #region Constructors
    /// <summary>
    /// Constructor
    /// </summary>
    public ReportsGeneration()
    {
      // Only the first instance in the process calls the service; later ones reuse the stored
      // array.
      _buildReportList();
    }
    /// <summary>
    /// Destructor
    /// </summary>
    ~ReportsGeneration()
    {
      Dispose(false);
    }
    /// <summary>
    /// Dispose object
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Dispose is really happening
    /// </summary>
    protected virtual void Dispose(bool inDisposing)
    {
    }
    #endregion

    /// <summary>
    /// get the list of reports
    /// </summary>
    public ReportModel[] ReportList {  get {  return _s_reportList;  } }

    public string ResidentID { get; set; }

    /// <summary>
    /// Find a report by its identifier and run it
    /// </summary>
    /// <param name="reportId">identifier of the report to run.</param>
    public static void RunReportById(string reportId)
    {
      // The new instance shares the static array, so checking this report marks the same object
      // the screen shows. runReports then runs every checked report, and only the first report
      // with a matching ID is checked and run.
      ReportsGeneration vRptGen = new ReportsGeneration();
      bool vFound = false;
      foreach (ReportModel rm in vRptGen.ReportList)
      {
        if (rm.NgsReportID != null && rm.NgsReportID.Equals(reportId))
        {
          rm.IsChecked = true;
          vRptGen.runReports();
          rm.IsChecked = false;
          vFound = true;
          break;
        }
      }
      if (!vFound)
      {
        System.Windows.MessageBox.Show("Report requested was not found.", "Report Display Issue",
          System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
      }
    }

    /// <summary>
    /// List-run selected reports
    /// </summary>
    public void runReports()
    {
      // Each report has its own try, so one failure shows a message box and the loop goes on with
      // the next report.
      foreach (ReportModel rm in _s_reportList)
      {
        try
        {
          if (rm.IsChecked == true)
          {
            char repType = rm.Type;
            switch(repType)
            {
            // Type 'A' is accepted but does nothing.
            case 'A':
            break;

            case 'R':
              if (rm.ActualReportName == null || rm.ActualReportName.Length == 0)
                throw new Exception("File name does not exist for: " + rm.DisplayReportName);
              _jasperRpt(rm);
              break;

            case 'D':
              if (rm.ActualReportName == null || rm.ActualReportName.Length == 0)
                throw new Exception("File name does not exist for: " + rm.DisplayReportName);
              _lobDoc(rm);
              break;

            case 'U':
              _webBrowser(rm);
              break;


            default:
              throw new Exception("Unknown report type " + rm.Type);
            }
          }
        }
        catch (Exception vE)
        {
          // The message is the report's display name, a line break, then the exception text.
          System.Windows.MessageBox.Show(rm.DisplayReportName + ".\r\n " + vE.Message, "Report Display Issue",
            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
        }
      }
    }


    #region Private Methods

    private void _buildReportList()
    {
      // download the list once only
      if (_s_reportList == null)
      {
        // Kept in a static field, so the list lasts for the life of the process and is never
        // downloaded again.
        _s_reportList = ServiceLocator.Current.GetInstance<IReportService>().GetReportList();
      }
    }
    
    // attempt to process a jasper report. report may be in the database.
    private void _jasperRpt(ReportModel inItem)
    {
      // The temp folder plus the name up to its first dot plus ".pdf": for example,
      // "census.v2.jrxml" gives "census.pdf" in the temp folder.
      string vFileName = Path.GetTempPath();
      int vDot = inItem.ActualReportName.IndexOf('.');
      vFileName += (vDot == -1) ? inItem.ActualReportName : inItem.ActualReportName.Substring(0, vDot);
      vFileName += ".pdf";
      // a file that cannot be written is already open, so just show it
      try
      {
        // Opening for write tests whether another program holds the file. An IOException shows the
        // existing file without fetching it again. On success the handle closes at once, and a
        // file that did not exist is created empty.
        using (File.OpenWrite(vFileName))
        {
        }
      }
      catch (IOException)
      {
        _rptProcess(vFileName);
        return;
      }
      List<ReportServiceReference.param> vParams = null;
      if (inItem.Contract != null)
      {
        XmlDocument vContract = new XmlDocument();
        // With no resolver, the contract XML cannot pull in external entities or DTDs.
        vContract.XmlResolver = null;
        vContract.LoadXml(inItem.Contract);
        // The contract's root element must be named "params". Each child's name, in any case,
        // picks its value from the event, the staff member or ResidentID, and any other name stops
        // this report. The key sent keeps the child's original case.
        XmlNode vParamsNode = vContract.SelectSingleNode("params");
        vParams = new List<ReportServiceReference.param>(vParamsNode.ChildNodes.Count);
        foreach (XmlNode vNode in vParamsNode.ChildNodes)
        {
          switch (vNode.Name.ToUpper())
          {
          case "EVENTID":
            vNode.InnerText = App.EventId;
            break;

          case "STAFFID":
            vNode.InnerText = App.StaffId;
            break;

          case "RESID":
            vNode.InnerText = ResidentID;
            break;

          default:
            throw new Exception("Unknown report parameter");
          }
          ReportServiceReference.param vParam = new ReportServiceReference.param();
          vParam.key = vNode.Name;
          vParam.value = vNode.InnerText;
          vParams.Add(vParam);
        }
      }
      // The bytes written next are read from inItem.Report after this call.
      ServiceLocator.Current.GetInstance<IReportService>().GetReport(inItem, vParams == null ? null : vParams.ToArray());
      File.WriteAllBytes(vFileName, inItem.Report);
      _rptProcess(vFileName);
    }

    private void _lobDoc(ReportModel inItem)
    {
      string vFileName = Path.GetTempPath();
      int vDot = inItem.ActualReportName.IndexOf('.');
      vFileName += (vDot == -1) ? inItem.ActualReportName : inItem.ActualReportName.Substring(0, vDot);
      // The extension is checked only after the fetch, and the document bytes come from
      // inItem.Report.
      ServiceLocator.Current.GetInstance<IReportService>().GetReport(inItem, null);
      if (inItem.LOBRowFileExtension == null || inItem.LOBRowFileExtension.Length == 0)
        throw new Exception("Missing extension from document table");
      vFileName = vFileName + "." + inItem.LOBRowFileExtension;
      // a file that cannot be written is already open, show it anyway
      try
      {
        // A file held open by another program cannot be overwritten; the IOException is swallowed
        // and the existing copy is opened instead.
        File.WriteAllBytes(vFileName, inItem.Report);
      }
      catch (IOException)
      {
      }
      _rptProcess(vFileName);
    }

    // do the final step
    private void _rptProcess(string inFileName)
    {
      // Process.Start hands the path to the shell, which opens it in the program tied to its
      // extension.
      if (!File.Exists(inFileName))
        throw new Exception("Failed finding report temporary file");
      System.Diagnostics.Process.Start(inFileName);
    }

    private void _webBrowser(ReportModel inItem)
    {
      string vUrl = inItem.URL;
      if (vUrl.StartsWith(@"file://"))
      {
        System.Diagnostics.Process.Start(inItem.URL.Replace(@"~", AppDomain.CurrentDomain.BaseDirectory.Replace('\\','/') + "Documents/"));
        return;
      }
      Uri vFoundUrl;
      // Any other address is opened only if it is absolute and uses http or https; anything else
      // is ignored without a message.
      if (Uri.IsWellFormedUriString(vUrl, UriKind.Absolute) &&  Uri.TryCreate(vUrl, UriKind.Absolute, out vFoundUrl)
        && (vFoundUrl.Scheme == Uri.UriSchemeHttp || vFoundUrl.Scheme == Uri.UriSchemeHttps))
      {
        System.Diagnostics.Process.Start(inItem.URL);
      }
    }

    #endregion

    #region Private data
    /// <summary>
    /// Shared by all instances and filled once by _buildReportList.
    /// </summary>
    private static ReportModel[] _s_reportList;
    #endregion
  } // class
} // namespace
