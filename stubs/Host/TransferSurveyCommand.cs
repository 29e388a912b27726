// Host command "transfer-survey": exports surveys of the application database to a transfer file,
// or imports surveys of a transfer file into it (TransferSurvey), with the survey selection, merge
// and finalize dialogs and the complaint, MDS 3.0, STAR and LTCSP sub-transfers. The native host's
// version gates and error handling are 001's own (Module1).
//   transfer-survey export FILE EVENTID... [-nodialog] [-alwayssource]
//   transfer-survey import FILE [EVENTID...] [-nodialog] [-alwayssource]
// Without event IDs an import offers every survey of the file. -nodialog skips the selection.
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using Zallenix.Db;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferSurveyCommand : IHostCommand
    {
        public string Name
        {
            get { return "transfer-survey"; }
        }

        public string Usage
        {
            get { return "export|import FILE [EVENTID...] [-nodialog] [-alwayssource]"; }
        }

        public int Run(HostSettings settings, string[] args)
        {
            string[] words = args.Where(a => !a.StartsWith("-")).ToArray();
            if (words.Length < 2 || (words[0] != "export" && words[0] != "import") || (words[0] == "export" && words.Length < 3))
            {
                Console.Error.WriteLine("usage: transfer-survey " + Usage);
                return 2;
            }
            bool export = words[0] == "export";
            string file = Path.GetFullPath(words[1]);
            StringCollection eventIDs = new StringCollection();
            eventIDs.AddRange(words.Skip(2).ToArray());

            bool isNew;
            Database database = TransferSetup.SetUp(settings, out isNew);
            TransferSurveyParameters parameters = new TransferSurveyParameters();
            parameters.TransferType = export ? GeneralTransferType.XPORT : GeneralTransferType.Import;
            parameters.AlwaysUseSource = args.Contains("-alwayssource");
            parameters.NewTransferFile = export && !File.Exists(file);

            TransferDatasource source = null;
            TransferDatasource destination = null;
            try
            {
                if (export)
                {
                    source = TransferDatasource.InstantiateFromDatabase(database);
                    destination = new TransferFileDatasource(file, parameters.NewTransferFile);
                }
                else
                {
                    source = new TransferFileDatasource(file, false);
                    destination = TransferDatasource.InstantiateFromDatabase(database);
                    if (eventIDs.Count == 0)
                    {
                        foreach (DataRow row in source.GetRODataTable("select EVENTID from SURVEY").Rows)
                        {
                            eventIDs.Add(Convert.ToString(row["EVENTID"]));
                        }
                    }
                }

                // 001's version gates: an import checks the file's version (and the minimum it
                // records), an export into an existing file that file's version.
                if (export ? !parameters.NewTransferFile && !Module1.CheckExportVersion(destination.Version) : !Module1.CheckImportVersion(source))
                {
                    Console.WriteLine("Nothing transferred");
                    return 1;
                }

                TransferSurvey transfer = new TransferSurvey(source, destination, parameters);
                bool transferred = args.Contains("-nodialog")
                    ? transfer.TransferMultipleSurveys(eventIDs)
                    : transfer.TransferMultipleSurveysWithSelection(eventIDs);
                if (transferred && export)
                {
                    destination.Write();
                }
                TransferParent.HideStatus();
                Console.WriteLine(transferred ? "Transferred" : "Nothing transferred");
                return transferred ? 0 : 1;
            }
            catch (Exception e)
            {
                Module1.HandleTransferException(e);
                return 1;
            }
            finally
            {
                if (source != null) source.Dispose();
                if (destination != null) destination.Dispose();
            }
        }
    }
}
