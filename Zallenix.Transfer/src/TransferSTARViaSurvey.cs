/*
 * Copies one event's STAR survey data from the source database through the inherited transfer
 * machinery. It first reads the event's star_srvy rows to build a quoted list of version ids, and
 * returns early when the source predates 10.1.5 or the event has no survey. Each table is then
 * loaded with a WHERE filter: by that version list, by EVENTID, or through an EXISTS join back to
 * star_srvy on STAFFID and STAR_SRVY_ID. Each table's rows get a descriptive caption passed to the
 * merge helper, and the table is saved before the next one loads.
 */
using System;
using System.Data;

using Zallenix.Db;
using Zallenix.Core;
using Zallenix.Core.Extensions;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Subclass of TransferParent that handles STAR survey tables; it relies on the inherited
    /// _source connection and the inherited contrast and merge helpers.
    /// </summary>
    public class TransferSTARViaSurvey:TransferParent
    {
        /// <summary>
        /// Passes the parent transfer to the base constructor.
        /// </summary>
        public TransferSTARViaSurvey(TransferParent inParent): base(inParent)
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil; null is returned as null, which concatenates as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Transfers every STAR table tied to one event, in a fixed order; exceptions from the
        /// first query are rethrown with the event id, while the later steps let them through
        /// unchanged.
        /// </summary>
        public void TransferSTARByEventID(string eventID)
        {
            DataTable d = null;
            // Ends up as a comma-separated list of quoted version ids, e.g. 'A', 'B', used inside
            // IN (...) for the three version-keyed tables.
            string starVrsnIdList = "";
            // Quoted once here and reused in every filter string below that mentions the event.
            string sqlEventID = SqlText(eventID);

            //Gather Vrsn ids from star_srvy
            try
            {
                // Sources older than 10.1.5 are skipped entirely; the method returns without
                // touching any table.
                if (_source.Version >= new BravilioVersion("10.1.5"))
                {
                    d = _source.GetRODataTable("SELECT star_srvy_id, staffid, star_srvy_vrsn_id, eventid, aswr_fil_txt FROM star_srvy ss WHERE ss.eventid = '" + sqlEventID + "'");
                    // Returning here keeps the version list from being empty, which would leave
                    // the later filters as IN () with nothing inside.
                    if (d.Rows.Count == 0)
                        return;

                    foreach (DataRow row in d.Rows)
                    {
                        // A separator is added only before the second and later ids, so two rows
                        // give 'A', 'B' with no leading comma.
                        if (starVrsnIdList != "")
                            starVrsnIdList += ", ";
                        // Each id is escaped as well as quoted, since the value comes from the
                        // database rather than from a literal.
                        starVrsnIdList += "'" + SqlText(row["STAR_SRVY_VRSN_ID"].ToString()) + "'";
                    }
                }
                else
                    return;

            }
            catch (Exception e)
            {
                // Wraps any failure in the version check or the star_srvy read with the event id,
                // keeping the original as the inner exception.
                throw new Exception("Cannot load star_srvy tables for " + eventID, e);
            }


            //Transfer Star_Srvy_Vrsn
            using (SingleRowTableContrast stVrsnCtw = GetSingleRowTableContrast("STAR_SRVY_VRSN", "STAR_SRVY_VRSN_ID IN (" + starVrsnIdList + ")"))
                stVrsnCtw.Save();

            //Transfer Star_Srvy_Qstns
            using (SingleRowTableContrast stQstnsCtw = GetSingleRowTableContrast("STAR_SRVY_QSTNS", "STAR_SRVY_VRSN_ID IN (" + starVrsnIdList + ")"))
                stQstnsCtw.Save();

            //Transfer Star_Srvy_Chss
            using (SingleRowTableContrast stChssCtw = GetSingleRowTableContrast("STAR_SRVY_CHSS", "STAR_SRVY_VRSN_ID IN (" + starVrsnIdList + ")"))
                stChssCtw.Save();

            //Transfer Star_Srvy (Header)
            using (SingleRowTableContrast stSrvyCtw = GetSingleRowTableContrast("STAR_SRVY", "EVENTID = '" + sqlEventID + "'"))
            {
                // Header rows are chosen directly by EVENTID; each gets a caption naming the staff
                // id and event before the table is saved.
                foreach (SingleRowTableContrast.TransferRowInfo ri in stSrvyCtw.Rows)
                {
                    //Perform the merge for each row
                    ShowSingleRowMergeDlgIfApplicable(ri, string.Format("Merge fields for STAR for staff id {0} on survey {1}", ri.GetSourceValue("STAFFID"), eventID));
                }
                // Save runs only after every row has gone through the merge helper, so it writes
                // the table with whatever choices that helper made.
                stSrvyCtw.Save();
            }

            //Transfer STAR_SRVY_INSTNCS
            using (SingleRowTableContrast stInstncsCtw = GetSingleRowTableContrast("STAR_SRVY_INSTNCS", "EXISTS (" +
                                                                                                        "SELECT * FROM star_srvy ss WHERE ss.Eventid = '" + sqlEventID +
                                                                                                        "' AND STAR_SRVY_INSTNCS.STAFFID = ss.STAFFID " +
                                                                                                        "AND STAR_SRVY_INSTNCS.STAR_SRVY_ID = ss.STAR_SRVY_ID)"))
            {
                // Instance rows are filtered by an EXISTS on star_srvy matched by event, STAFFID
                // and STAR_SRVY_ID, so only instances belonging to this event's surveys are
                // loaded.
                foreach (SingleRowTableContrast.TransferRowInfo ri in stInstncsCtw.Rows)
                {
                    //Perform the merge for each row
                    ShowSingleRowMergeDlgIfApplicable(ri, string.Format("Merge fields for STAR Instance {0} for staff id {1} on survey {2}", ri.GetSourceValue("INSTNC_GUID"), ri.GetSourceValue("STAFFID"), eventID));
                }
                // Saved before custom questions and answers, following the fixed order of this
                // method.
                stInstncsCtw.Save();
            }

            //Transfer Star_Srvy_Cstm_Qstns
            using (SingleRowTableContrast stCstmQstnsCtw = GetSingleRowTableContrast("STAR_SRVY_CSTM_QSTNS", "EXISTS (" +
                                                                                                        "SELECT * FROM star_srvy ss WHERE ss.Eventid = '" + sqlEventID +
                                                                                                        "' AND STAR_SRVY_CSTM_QSTNS.STAFFID = ss.STAFFID " +
                                                                                                        "AND STAR_SRVY_CSTM_QSTNS.STAR_SRVY_ID = ss.STAR_SRVY_ID)"))
            {
                // Custom questions use the same EXISTS filter as instances; the caption identifies
                // each by its own id and staff id.
                foreach (SingleRowTableContrast.TransferRowInfo ri in stCstmQstnsCtw.Rows)
                {
                    //Perform the merge for each row
                    ShowSingleRowMergeDlgIfApplicable(ri, string.Format("Merge fields for STAR custom question {0} for staff id {1} on survey {2}", ri.GetSourceValue("STAR_SRVY_CSTM_QSTNS_ID"), ri.GetSourceValue("STAFFID"), eventID));
                }
                stCstmQstnsCtw.Save();
            }

            //Transfer Star_Srvy_Aswrs
            using (SingleRowTableContrast stAswrsCtw = GetSingleRowTableContrast("STAR_SRVY_ASWRS", "EXISTS (" +
                                                                                                    "SELECT * FROM star_srvy ss WHERE ss.Eventid = '" + sqlEventID +
                                                                                                    "' AND STAR_SRVY_ASWRS.STAFFID = ss.STAFFID " +
                                                                                                    "AND STAR_SRVY_ASWRS.STAR_SRVY_ID = ss.STAR_SRVY_ID)"))
            {
                // For answers the caption shows the question text, which needs one extra query
                // against _source for each row.
                foreach (SingleRowTableContrast.TransferRowInfo ri in stAswrsCtw.Rows)
                {
                    //Information for merge dialog
                    string starVrsnId = "";
                    string starAswrsId = "";
                    string matchQuestionText = "";
                    //DataTable
                    DataTable dtQstns = null;
                    DataRow dr = null;

                    // A code of "01" sends the lookup to the staff member's custom questions; any
                    // other value, including empty, uses the version's standard questions.
                    string cstmQstnCd = "";
                    cstmQstnCd = ri.GetSourceValue("CSTM_QSTN_CD");
                    starVrsnId = ri.GetSourceValue("STAR_SRVY_VRSN_ID");
                    starAswrsId = ri.GetSourceValue("STAR_SRVY_ASWRS_ID");

                    if (cstmQstnCd == "01")
                    {
                        // For a custom question, KECC_ID is matched against
                        // star_srvy_cstm_qstns_id and the staff id, not against a version.
                        dtQstns = _source.GetRODataTable("SELECT qstn_txt FROM star_srvy_cstm_qstns cq WHERE cq.staffid = '" + SqlText(ri.GetSourceValue("STAFFID").ToString()) + "' AND cq.star_srvy_cstm_qstns_id = '" + SqlText(ri.GetSourceValue("KECC_ID").ToString()) + "'");

                        // When no question row matches, matchQuestionText stays empty and the
                        // caption shows only the trailing dots.
                        if (dtQstns.Rows.Count != 0)
                        {
                            dr = dtQstns.Rows[0];

                            // Cut with Left(35) for the caption; the format string appends "..."
                            // after it in every case.
                            matchQuestionText = dr["qstn_txt"].ToString().Left(35);
                        }
                    }
                    else
                    {
                        //Get Qstn Text for the message window
                        dtQstns = _source.GetRODataTable("SELECT qstn_txt FROM star_srvy_qstns q WHERE q.star_srvy_vrsn_id = '" + SqlText(starVrsnId) + "' AND q.kecc_id = '" + SqlText(ri.GetSourceValue("KECC_ID").ToString()) + "'");

                        // Standard questions are found by version id plus KECC_ID taken from the
                        // answer row.
                        if (dtQstns.Rows.Count != 0)
                        {
                            dr = dtQstns.Rows[0];

                            matchQuestionText = dr["qstn_txt"].ToString().Left(35);
                        }
                    }


                    //Perform the merge for each row
                    ShowSingleRowMergeDlgIfApplicable(ri, string.Format("Merge fields for STAR answer to '{0}...', staff id: {1}, survey: {2}",
                                                                            matchQuestionText, ri.GetSourceValue("STAFFID"), eventID));
                }
                // Answers are saved before their detail and name-value rows, which are filtered
                // through star_srvy_aswrs below.
                stAswrsCtw.Save();
            }

            //Transfer star_srvy_aswr_dtls
            using (SingleRowTableContrast stAswrDtlCtw = GetSingleRowTableContrast("STAR_SRVY_ASWR_DTLS", "EXISTS " +
                        "( SELECT * FROM star_srvy_aswrs sa WHERE STAR_SRVY_ASWR_DTLS.STAR_SRVY_ASWRS_ID = sa.STAR_SRVY_ASWRS_ID AND STAR_SRVY_ASWR_DTLS.STAFFID = sa.STAFFID " +
                                "AND EXISTS (SELECT * FROM star_srvy ss WHERE ss.Eventid = '" + sqlEventID + "' AND sa.STAFFID = ss.STAFFID " +
                                "AND sa.STAR_SRVY_ID = ss.STAR_SRVY_ID))"))
            {
                // Detail rows are reached in two EXISTS steps: detail to answer by
                // STAR_SRVY_ASWRS_ID and STAFFID, then answer to star_srvy by event, staff and
                // survey id.
                foreach (SingleRowTableContrast.TransferRowInfo ri in stAswrDtlCtw.Rows)
                {
                    //Information for merge dialog
                    string starVrsnId = "";
                    string starAswrsId = "";
                    string kecId = "";
                    string staFFId = "";
                    string matchQuestionText = "";
                    //DataTable
                    DataTable dtAswrs = null;
                    DataTable dtQstns = null;
                    DataRow drAswr = null;
                    DataRow drQstn = null;

                    // Detail rows carry no question key of their own, so the answer row is read
                    // first to get kecc_id and the version id.
                    staFFId = ri.GetSourceValue("STAFFID");
                    starAswrsId = ri.GetSourceValue("STAR_SRVY_ASWRS_ID");

                    // Up to two source queries run for each detail row, one for the answer and one
                    // for the question text.
                    dtAswrs = _source.GetRODataTable("SELECT kecc_id, STAR_SRVY_VRSN_ID FROM star_srvy_aswrs a WHERE a.STAR_SRVY_ASWRS_ID = '" + SqlText(starAswrsId) + "' AND a.STAFFID = '" + SqlText(staFFId) + "'");

                    // If the answer row is missing, kecId and starVrsnId stay empty and the
                    // question query below still runs with those empty values.
                    if (dtAswrs.Rows.Count != 0)
                    {
                        drAswr = dtAswrs.Rows[0];

                        kecId = drAswr["kecc_id"].ToString();
                        starVrsnId = drAswr["STAR_SRVY_VRSN_ID"].ToString();
                    }

                    //Get Qstn Text for the message window
                    dtQstns = _source.GetRODataTable("SELECT qstn_txt FROM star_srvy_qstns q WHERE q.star_srvy_vrsn_id = '" + SqlText(starVrsnId) + "' AND q.kecc_id = '" + SqlText(kecId) + "'");

                    // Only the first matching question row is used; further matches are ignored.
                    if (dtQstns.Rows.Count != 0)
                    {
                        drQstn = dtQstns.Rows[0];

                        matchQuestionText = drQstn["qstn_txt"].ToString().Left(35);
                    }

                    //Perform the merge for each row
                    ShowSingleRowMergeDlgIfApplicable(ri, string.Format("Merge fields for STAR answer to '{0}...', staff id: {1}, survey: {2}",
                                                            matchQuestionText, ri.GetSourceValue("STAFFID"), eventID));
                }
                // Saved after the loop so every detail row has been through the merge helper
                // first.
                stAswrDtlCtw.Save();
            }

            //Transfer star_srvy_aswr_name_val
            using (SingleRowTableContrast stAswrNameValCtw = GetSingleRowTableContrast("STAR_SRVY_ASWR_NAME_VAL", "EXISTS " +
                                            "( SELECT * FROM star_srvy_aswrs sa WHERE STAR_SRVY_ASWR_NAME_VAL.STAR_SRVY_ASWRS_ID = sa.STAR_SRVY_ASWRS_ID " +
                                            "AND STAR_SRVY_ASWR_NAME_VAL.STAFFID = sa.STAFFID AND EXISTS (SELECT * FROM star_srvy ss WHERE ss.Eventid = '" + sqlEventID +
                                            "' AND sa.STAFFID = ss.STAFFID " + "AND sa.STAR_SRVY_ID = ss.STAR_SRVY_ID))"))
            {
                // Name-value rows use the same two-level EXISTS filter and the same
                // answer-then-question lookup as the detail rows above.
                foreach (SingleRowTableContrast.TransferRowInfo ri in stAswrNameValCtw.Rows)
                {
                    //Information for merge dialog
                    string starVrsnId = "";
                    string starAswrsId = "";
                    string kecId = "";
                    string staFFId = "";
                    string matchQuestionText = "";
                    //DataTable
                    DataTable dtAswrs = null;
                    DataTable dtQstns = null;
                    DataRow drAswr = null;
                    DataRow drQstn = null;

                    staFFId = ri.GetSourceValue("STAFFID");
                    starAswrsId = ri.GetSourceValue("STAR_SRVY_ASWRS_ID");

                    // The answer is found by STAR_SRVY_ASWRS_ID together with STAFFID, matching
                    // the join used in this table's filter.
                    dtAswrs = _source.GetRODataTable("SELECT kecc_id, STAR_SRVY_VRSN_ID FROM star_srvy_aswrs a WHERE a.STAR_SRVY_ASWRS_ID = '" + SqlText(starAswrsId) + "' AND a.STAFFID = '" + SqlText(staFFId) + "'");

                    if (dtAswrs.Rows.Count != 0)
                    {
                        drAswr = dtAswrs.Rows[0];

                        kecId = drAswr["kecc_id"].ToString();
                        starVrsnId = drAswr["STAR_SRVY_VRSN_ID"].ToString();
                    }

                    //Get Qstn Text for the message window
                    dtQstns = _source.GetRODataTable("SELECT qstn_txt FROM star_srvy_qstns q WHERE q.star_srvy_vrsn_id = '" + SqlText(starVrsnId) + "' AND q.kecc_id = '" + SqlText(kecId) + "'");

                    if (dtQstns.Rows.Count != 0)
                    {
                        drQstn = dtQstns.Rows[0];

                        matchQuestionText = drQstn["qstn_txt"].ToString().Left(35);
                    }

                    //Perform the merge for each row
                    ShowSingleRowMergeDlgIfApplicable(ri, string.Format("Merge fields for STAR answer to '{0}...', staff id: {1}, survey: {2}",
                                                            matchQuestionText, ri.GetSourceValue("STAFFID"), eventID));
                }
                // Saved once all name-value rows have been handled, before notes are loaded.
                stAswrNameValCtw.Save();
            }

            //Transfer STAR_SRVY_NOTES
            using (SingleRowTableContrast stNotesCtw = GetSingleRowTableContrast("STAR_SRVY_NOTES", "EXISTS (" +
                                                                                                    "SELECT * FROM star_srvy ss WHERE ss.Eventid = '" + sqlEventID +
                                                                                                    "' AND STAR_SRVY_NOTES.STAFFID = ss.STAFFID " +
                                                                                                    "AND STAR_SRVY_NOTES.STAR_SRVY_ID = ss.STAR_SRVY_ID)"))
            {
                // Notes use the single-level EXISTS filter on star_srvy; each caption names the
                // note id and staff id.
                foreach (SingleRowTableContrast.TransferRowInfo ri in stNotesCtw.Rows)
                {
                    //Perform the merge for each row
                    ShowSingleRowMergeDlgIfApplicable(ri, string.Format("Merge fields for STAR note {0} for staff id {1} on survey {2}",
                                                            ri.GetSourceValue("STAR_SRVY_NOTES_ID"), ri.GetSourceValue("STAFFID"), eventID));
                }
                // Saved before past citations, keeping the fixed table order.
                stNotesCtw.Save();
            }

            //Transfer STAR_SRVY_PAST_CITES
            using (SingleRowTableContrast stPastCitesCtw = GetSingleRowTableContrast("STAR_SRVY_PAST_CITES", "EXISTS (" +
                                                                                                    "SELECT * FROM star_srvy ss WHERE ss.Eventid = '" + sqlEventID +
                                                                                                    "' AND STAR_SRVY_PAST_CITES.STAFFID = ss.STAFFID " +
                                                                                                    "AND STAR_SRVY_PAST_CITES.STAR_SRVY_ID = ss.STAR_SRVY_ID)"))
            {
                // Past citations use the same event, staff and survey join; each caption names the
                // citation id.
                foreach (SingleRowTableContrast.TransferRowInfo ri in stPastCitesCtw.Rows)
                {
                    //Perform the merge for each row
                    ShowSingleRowMergeDlgIfApplicable(ri, string.Format("Merge fields for STAR past citation {0} for staff id {1} on survey {2}",
                                                            ri.GetSourceValue("STAR_SRVY_PAST_CITES_ID"), ri.GetSourceValue("STAFFID"), eventID));
                }
                // Saved before deficiencies, the last table in the sequence.
                stPastCitesCtw.Save();
            }

            //Transfer STAR_SRVY_DFCNCYS
            using (SingleRowTableContrast stDficCtw = GetSingleRowTableContrast("STAR_SRVY_DFCNCYS", "EXISTS (" +
                                                                                                    "SELECT * FROM star_srvy ss WHERE ss.Eventid = '" + sqlEventID +
                                                                                                    "' AND STAR_SRVY_DFCNCYS.STAFFID = ss.STAFFID " +
                                                                                                    "AND STAR_SRVY_DFCNCYS.STAR_SRVY_ID = ss.STAR_SRVY_ID)"))
            {
                // Deficiencies use the same EXISTS join; each caption names the deficiency id,
                // staff id and event.
                foreach (SingleRowTableContrast.TransferRowInfo ri in stDficCtw.Rows)
                {
                    //Perform the merge for each row
                    ShowSingleRowMergeDlgIfApplicable(ri, string.Format("Merge fields for STAR deficiency {0} for staff id {1} on survey {2}",
                                                            ri.GetSourceValue("STAR_SRVY_DFCNCYS_ID"), ri.GetSourceValue("STAFFID"), eventID));
                }
                // This is the final save; nothing after it runs for the event.
                stDficCtw.Save();
            }

        }

    }
}
