// Host command "transfer-assessment": one facility's resident assessment data for a survey window
// (TransferAssessment.TransferRecords), with the values the class reads: the event, the facility
// and its integration ID, the window's first and last day (yyyy-MM-dd) and the QIS archived date
// (default empty).
using System;
using System.Globalization;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferAssessmentCommand : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-assessment"; }
        }

        public override string Usage
        {
            get { return SidesUsage + " EVENTID FACID FACINTID STARTDATE ENDDATE [QISARCHVDDT]"; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            if (args.Length != 9 && args.Length != 10)
            {
                return UsageError();
            }
            TransferParameters parameters = new TransferParameters { TransferType = Direction(args[2]) };
            return RunJob(settings, args, 0, false, (source, destination) =>
            {
                TransferAssessment assessment = new TransferAssessment(new TransferParent(source, destination, parameters));
                assessment.EventID = args[4];
                assessment.FacID = args[5];
                assessment.FacIntID = args[6];
                assessment.StartDate = DateTime.ParseExact(args[7], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                assessment.EndDate = DateTime.ParseExact(args[8], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                assessment.QISArchvdDt = args.Length > 9 ? args[9] : "";
                return assessment.TransferRecords();
            });
        }
    }
}
