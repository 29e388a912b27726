// NHServer (stand-in for the survey server): Resident port, the sample screens' answers, computed from
// the event's residents as saved (their triggered care areas, sample areas with their responses, switches):
// sample candidates by care area, the sample menu (one entry per care area; SampleMenuMapItem records kept
// under a menu's Key add care areas to it), closed-record candidates, the areas the sample needs and the
// RO comparison's screening text. Care areas are named as the Interview port's CareArea records define them.
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.ResidentServiceReference;
using CareArea = Bravilio.NH.InterviewServiceReference.CareArea;

namespace NHServer
{
    public partial class Operations
    {
        static ResidentSampleArea[] SampleAreas(Resident r) => r.sampleAreas ?? new ResidentSampleArea[0];

        static ResidentCareAreaResponse[] Responses(ResidentSampleArea s) => s.sampleResponses ?? new ResidentCareAreaResponse[0];

        /// <summary>Further investigation: a sample area that no removal reason has closed.</summary>
        static bool Active(ResidentSampleArea s) => Responses(s).Length == 0 || Responses(s).Any(x => Blank(x.removedReasonCd));

        /// <summary>No issue: every response of the area removed, one of them as "NI".</summary>
        static bool NoIssue(ResidentSampleArea s) => !Active(s) && Responses(s).Any(x => x.removedReasonCd == "NI");

        /// <summary>Residents in the sample, and those of the initial pool with triggered care areas.</summary>
        List<Resident> SampleCandidates(object eventId) =>
            Residents(eventId, r => r.investigateSwitch == 1 || r.initialPoolStatus == "Y" && (r.careAreas?.Length ?? 0) > 0);

        Resident[] GetSampleCandidatesForEvent(GetSampleCandidatesForEventRequest request) => SampleCandidates(request.EventKey).ToArray();

        /// <summary>Every care area defined or sampled, with the candidates sampled for it; candidates sampled for none come under "No Care Area".</summary>
        List<SampleAreaResidents> SampleAreasByCareArea(object eventId)
        {
            var candidates = SampleCandidates(eventId);
            var areas = All<CareArea>().OrderBy(c => c.sortOrder)
                .Select(c => new SampleAreaResidents { careAreaId = c.careAreaId, description = c.description, shortDescription = c.shortDescription ?? c.description ?? c.careAreaId }).ToList();
            foreach (ResidentSampleArea s in candidates.SelectMany(SampleAreas))
            {
                SampleAreaResidents a = areas.FirstOrDefault(x => Eq(x.careAreaId, s.careAreaId));
                if (a == null) areas.Add(a = new SampleAreaResidents { careAreaId = s.careAreaId, description = s.description, shortDescription = s.description ?? s.careAreaId });
                a.careAreaType = a.careAreaType ?? s.careAreaType;
            }
            foreach (SampleAreaResidents a in areas)
                a.residents = candidates.Where(r => SampleAreas(r).Any(s => Eq(s.careAreaId, a.careAreaId))).ToArray();
            Resident[] none = candidates.Where(r => SampleAreas(r).Length == 0).ToArray();
            if (none.Length > 0) areas.Add(new SampleAreaResidents { description = "No Care Area", shortDescription = "No Care Area", residents = none });
            return areas;
        }

        GetCareAreaSampleCandidatesForEventResponse GetCareAreaSampleCandidatesForEvent(GetCareAreaSampleCandidatesForEventRequest request) =>
            new GetCareAreaSampleCandidatesForEventResponse { SampleAreaResidents = SampleAreasByCareArea(request.EventKey).ToArray() };

        /// <summary>Every care area defined or triggered, with the event's residents it was triggered for.</summary>
        GetCareAreaResidentsForEventResponse GetCareAreaResidentsForEvent(GetCareAreaResidentsForEventRequest request)
        {
            var residents = Residents(request.EventKey);
            var areas = All<CareArea>().OrderBy(c => c.sortOrder).Select(c => new CareAreaResidents
            {
                careAreaId = c.careAreaId, ngsDefinitionCareAreaId = c.ngsDefinitionCareAreaId, description = c.description,
                shortDescription = c.shortDescription, sortOrder = c.sortOrder, versionNum = c.versionNum
            }).ToList();
            foreach (ResidentCareArea c in residents.SelectMany(r => r.careAreas ?? new ResidentCareArea[0]).Where(c => !areas.Any(a => Eq(a.careAreaId, c.careAreaId))))
                areas.Add(new CareAreaResidents { careAreaId = c.careAreaId, description = c.description, shortDescription = c.label ?? c.description, sortOrder = areas.Count + 1 });
            foreach (CareAreaResidents a in areas)
                a.residents = residents.Where(r => (r.careAreas ?? new ResidentCareArea[0]).Any(c => Eq(c.careAreaId, a.careAreaId))).ToArray();
            return new GetCareAreaResidentsForEventResponse { CareAreaResidents = areas.ToArray() };
        }

        /// <summary>The care areas of a menu entry: its own, and those the SampleMenuMapItem records kept under its Key add.</summary>
        List<SampleMenuMapItem> MenuMap(object menuId, string text) =>
            new[] { new SampleMenuMapItem { Key = Records.Text(menuId), careAreaId = Records.Text(menuId), SampleTypeText = text } }
                .Concat(All<SampleMenuMapItem>(m => Eq(m.Key, menuId) && !Eq(m.careAreaId, menuId))).ToList();

        /// <summary>
        /// A menu entry counts the candidates sampled for its care areas: for further investigation (denominator)
        /// and, of the others, with no issue (nidenominator); the numerators count those of them in the sample.
        /// </summary>
        SampleMenuItem MenuItem(List<Resident> candidates, SampleAreaResidents area)
        {
            var ids = MenuMap(area.careAreaId, area.description).Select(m => m.careAreaId).ToList();
            Func<Resident, Func<ResidentSampleArea, bool>, bool> has = (r, test) => SampleAreas(r).Any(s => ids.Any(id => Eq(id, s.careAreaId)) && test(s));
            var fi = candidates.Where(r => has(r, Active)).ToList();
            var ni = candidates.Where(r => !has(r, Active) && has(r, NoIssue)).ToList();
            return new SampleMenuItem
            {
                menuId = area.careAreaId, menuText = area.shortDescription,
                denominator = fi.Count, numerator = fi.Count(r => r.investigateSwitch == 1),
                nidenominator = ni.Count, ninumerator = ni.Count(r => r.investigateSwitch == 1),
                subMenuItems = new SampleMenuItem[0]
            };
        }

        List<SampleMenuItem> SampleMenu(object eventId)
        {
            var candidates = SampleCandidates(eventId);
            return SampleAreasByCareArea(eventId).Where(a => a.careAreaId != null).Select(a => MenuItem(candidates, a)).ToList();
        }

        SampleMenuItem[] GetSampleMenuForEvent(GetSampleMenuForEventRequest request) => SampleMenu(request.EventKey).ToArray();

        GetSampleMenuItemResponse GetSampleMenuItem(GetSampleMenuItemRequest request) =>
            new GetSampleMenuItemResponse { sampleMenuItem = SampleMenu(request.EventKey).FirstOrDefault(m => Eq(m.menuId, request.SampleObjId)) };

        SampleMenuMapItem[] GetSampleMenuMapItems(GetSampleMenuMapItemsRequest request)
        {
            SampleAreaResidents area = SampleAreasByCareArea(request.EventKey).FirstOrDefault(a => a.careAreaId != null && Eq(a.careAreaId, request.Key));
            return area == null ? new SampleMenuMapItem[0] : MenuMap(area.careAreaId, area.description).ToArray();
        }

        /// <summary>A resident as a closed record, with what was saved of it as one (selection, review code, reason).</summary>
        ClosedRecordResident ClosedRecord(Resident r)
        {
            var c = (ClosedRecordResident)Records.Convert(r, typeof(ClosedRecordResident));
            ClosedRecordResident kept = All<ClosedRecordResident>(x => Eq(x.eventId, r.eventId) && Eq(x.ngsResidentId, r.ngsResidentId)).FirstOrDefault();
            if (kept != null)
            {
                c.closedRecordSelectedSwitch = kept.closedRecordSelectedSwitch;
                c.closedRecordReviewCode = kept.closedRecordReviewCode;
                c.closedRecordSelectedReason = kept.closedRecordSelectedReason;
                c.sampleSystemSelectedSwitch = kept.sampleSystemSelectedSwitch;
                c.revisionNum = kept.revisionNum;
            }
            return c;
        }

        /// <summary>The closed records are the discharged residents of the event.</summary>
        ClosedRecordResident[] GetClosedRecordCandidatesForEvent(GetClosedRecordCandidatesForEventRequest request) =>
            Residents(request.EventKey, r => r.dischargeSwitch == 1).Select(ClosedRecord).ToArray();

        ClosedRecordResident[] GetAllIncClosedResidentsForEvent(GetAllIncClosedResidentsForEventRequest request) =>
            Residents(request.EventKey).Select(ClosedRecord).ToArray();

        static bool Tbp(string text) => text != null && (text.IndexOf("Transmission", StringComparison.OrdinalIgnoreCase) >= 0 || text.IndexOf("TBP", StringComparison.OrdinalIgnoreCase) >= 0);

        /// <summary>
        /// The facility tasks the sample calls for (a resident triggered for Dialysis, Hospice, a Ventilator), and the
        /// residents sampled for transmission-based precautions: further investigated, with no issue, and of the
        /// latter those already on the infection control task.
        /// </summary>
        GetAreasNeededByEventIdResponse GetAreasNeededByEventId(GetAreasNeededByEventIdRequest request)
        {
            var residents = Residents(request.EventKey);
            Func<Func<string, bool>, bool> triggered = name => residents.Any(r => (r.careAreas ?? new ResidentCareArea[0]).Any(c => name(c.description ?? "")));
            var tbpFI = residents.Where(r => SampleAreas(r).Any(s => Tbp(s.description) && Active(s))).ToList();
            var tbpNI = residents.Where(r => !tbpFI.Contains(r) && SampleAreas(r).Any(s => Tbp(s.description) && NoIssue(s))).ToList();
            var infection = All<Bravilio.NH.FacilityTaskServiceReference.FacilityTaskResident>(t => Eq(t.eventId, request.EventKey) && t.taskId == "INFECTION");
            return new GetAreasNeededByEventIdResponse
            {
                needsDialysis = triggered(d => d == "Dialysis"),
                needsHospice = triggered(d => d == "Hospice"),
                needsVent = triggered(d => d.IndexOf("Ventilator", StringComparison.OrdinalIgnoreCase) >= 0),
                tbpFurtherInvestigateCount = tbpFI.Count,
                tbpNoIssueCount = tbpNI.Count,
                infectionTaskResidentsWithTBPNoIssueCount = tbpNI.Count(r => infection.Any(t => Eq(t.ngsResidentId, r.ngsResidentId)))
            };
        }

        /// <summary>
        /// For an RO comparative survey: whether the state agency's survey qualified the resident (its initial pool or
        /// sample), with the care areas its resident there (saNgsResidentId) was triggered for.
        /// </summary>
        GetRoCompIPScreeningCriteriaForResidentAndEventResponse GetRoCompIPScreeningCriteriaForResidentAndEvent(GetRoCompIPScreeningCriteriaForResidentAndEventRequest request)
        {
            Resident r = Residents(request.EventKey, x => Eq(x.ngsResidentId, request.Key)).FirstOrDefault();
            if (r == null) return new GetRoCompIPScreeningCriteriaForResidentAndEventResponse { screeningCriteria = "" };
            Resident sa = Blank(r.saNgsResidentId) ? null : All<Resident>(x => Eq(x.ngsResidentId, r.saNgsResidentId) && !Eq(x.eventId, r.eventId)).FirstOrDefault();
            var areas = (sa?.careAreas ?? new ResidentCareArea[0]).Select(c => c.description).Where(d => !Blank(d)).ToList();
            bool qualified = r.saInitialPoolStatus == "Y" || r.saInvestigateSwitch == 1;
            return new GetRoCompIPScreeningCriteriaForResidentAndEventResponse
            {
                screeningCriteria = (qualified ? "Yes" : "No") + (areas.Count > 0 ? " (" + string.Join(", ", areas) + ")" : "")
            };
        }
    }
}
