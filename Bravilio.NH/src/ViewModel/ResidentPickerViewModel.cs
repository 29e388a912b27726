/*
 * Supplies an event's residents to a picker and writes back changes to their OnReport flag, which
 * is held as the string "True" or "False". Reading Residents fetches a fresh list each time,
 * optionally adding sampled closed-record residents, and keeps it as the working copy;
 * changeOnRptFlg later reloads and saves only the working-copy entries whose flag differs, routing
 * closed-record ones back to their own model. The static methods set or clear the flag directly
 * and share one lock across all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel
{
    public class ResidentPickerViewModel: ViewModelBase
    {
        public bool AddClosedRecordResidents { get; set; }

        /// <summary>
        /// Static, so the two static flag methods are serialised against each other for every
        /// instance.
        /// </summary>
        private static object _thisLock = new Object();
        private ObservableCollection<ResidentModel> _currRsdntList;
        /// <summary>
        /// Replaced by every _addClosedRecordResidents call; changeOnRptFlg looks up closed-record
        /// models in the list from its own reload.
        /// </summary>
        private List<ClosedRecordResidentModel> _closedRecordRsdntList;

        public ResidentPickerViewModel()
        {
        }

        public ObservableCollection<ResidentModel> Residents
        {
            get
            {
                // Each read calls the service; the result becomes the working copy that
                // changeOnRptFlg compares against.
                List<ResidentModel> tmpList = ServiceLocator.Current.GetInstance<Service.IResidentService>().GetResidentsForEvent(App.EventId, false);
                if (AddClosedRecordResidents) { _addClosedRecordResidents(tmpList); }
                _currRsdntList = new ObservableCollection<ResidentModel>(tmpList);
                return _currRsdntList;
            }
        }

        public static void SetOnReportFlag(ResidentModel[] inRsdnts)
        {
            lock (_thisLock)
            {
                foreach (var rsdnt in inRsdnts)
                {
                    // Every resident passed in is marked and saved, whatever its current flag.
                    rsdnt.OnReport = "True";
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rsdnt, false);
                }
            }
        }

        public static void UnsetOnReportFlag(string inNgsResidentID)
        {
            lock (_thisLock)
            {
               string errMsg = "";
               ResidentModel rsdnt = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(inNgsResidentID, out errMsg);
                // The error message is shown, but the save below still happens when a resident
                // came back.
                if(errMsg != "" && errMsg != null)
                {
                    Window.ScrollableMessage showMe = new Window.ScrollableMessage() { OtherText = errMsg, Title = "Error" };
                    showMe.Show();
                }
               if (rsdnt != null)
                {
                    rsdnt.OnReport = "False";
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rsdnt, false);
                }
            }
        }

        /// <summary>
        /// Residents must have been read first, because that fills _currRsdntList; the fresh list
        /// and _closedRecordRsdntList come from this call's own reload.
        /// </summary>
        public void changeOnRptFlg()
        {
            List<ResidentModel> rsdntList = ServiceLocator.Current.GetInstance<Service.IResidentService>().GetResidentsForEvent(App.EventId, false);
            if (AddClosedRecordResidents) { _addClosedRecordResidents(rsdntList); }
            foreach (var currRM in _currRsdntList)
            {
                // Only residents whose flag differs from the freshly loaded copy are saved; Find
                // returns null for one that has since disappeared, and that one is skipped.
                ResidentModel freshRM = rsdntList.Find(x => x.NgsResidentId== currRM.NgsResidentId);
                if (freshRM != null && freshRM.OnReport != currRM.OnReport)
                {
                    if (currRM.IsClosedRecordResident)
                    {
                        // Copies the picker's flag onto the closed-record model and saves that
                        // model rather than the ResidentModel built for the picker.
                        ClosedRecordResidentModel rm = _closedRecordRsdntList.Find(x => x.NgsResidentId == currRM.NgsResidentId);
                        rm.OnReport = currRM.OnReport;
                        ServiceLocator.Current.GetInstance<IResidentService>().SaveClosedRecordResident(rm);
                    }
                    else
                    {
                        ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(currRM, false);
                    }
                }
            }
        }

        private void _addClosedRecordResidents(List<ResidentModel> ioResidentList)
        {
            // The candidate list is kept so its models can later be saved back by changeOnRptFlg.
            _closedRecordRsdntList = ServiceLocator.Current.GetInstance<IResidentService>().GetClosedRecordCandidatesForEvent(App.EventId, false);
            foreach (ClosedRecordResidentModel rm in _closedRecordRsdntList)
            {
                // Only candidates whose selected switch is 1 join the list, marked
                // IsClosedRecordResident so saves take the closed-record path.
                if (1 == rm.SampleSystemSelectedSwitch)
                {
                    ioResidentList.Add(new ResidentModel()
                    {
                        NgsResidentId = rm.NgsResidentId,
                        EventId = rm.EventId,
                        FirstName = rm.FirstName,
                        MiddleName = rm.MiddleName,
                        LastName = rm.LastName,
                        SurveyResidentNum = rm.SurveyResidentNum,
                        MdsResidentNum = rm.MdsResidentNum,
                        IsClosedRecordResident = true,
                        OnReport = rm.OnReport,
                        CreatedBy = rm.CreatedBy,
                        CreatedDate = rm.CreatedDate
                    });
                }
            }
            // The merged list is sorted by FullName whenever any candidates exist, even if none
            // had the switch set; with no candidates the service's order is kept.
            if (0 < _closedRecordRsdntList.Count)
            {
                ioResidentList.Sort(delegate (ResidentModel left, ResidentModel right)
                {
                    return left.FullName.CompareTo(right.FullName);
                });
            }
        }
    }
}
