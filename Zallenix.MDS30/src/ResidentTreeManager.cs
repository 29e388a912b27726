/*
 * Builds an Infragistics tree that lists one facility's residents and, on request, a resident's
 * assessments. The constructor creates a "Residents" main node holding "All Roster", one node per
 * letter A to Z and "Other". LoadResidents fetches rows from a stored procedure and files each
 * resident twice: under All Roster, and under the letter node for the display name's first
 * character (or under Other when that node is missing). Each resident node gets a placeholder
 * child, which LoadAssessments later replaces with assessment nodes. FacIntId and StateCd are only
 * read at load time, so set them before calling LoadResidents.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinTree;
using Zallenix.WinformsControls;
using Zallenix.Core;
using System.Data.OracleClient;
using System.Data.Common;
using Zallenix.Db;
// This is to have better control of the treeview. 

namespace Zallenix.MDS30
{
    public class ResidentTreeManager
    {
        #region Local Variables

        /// <summary>
        /// Created once in the constructor; GetResidentTree hands out this same instance, so the
        /// tree is filled in place.
        /// </summary>
        private Tree _m_ResidentTreeCtrl;
        private string _m_FacIntId;
        private string _m_StateCd;
        private int _m_DischargeDays;
        /// <summary>
        /// Images are looked up by key ("icon_res", "icon_male", "discharged_female" and so on)
        /// from the application-wide image list.
        /// </summary>
        private ImageList _m_ImgLst = Zallenix.Core.AppData.Instance.ImageList;
        /// <summary>
        /// Hold the last arguments given to LoadAssessments; the loading itself works from the
        /// parameter it is passed.
        /// </summary>
        private UltraTreeNode _m_selNode;
        private DataTable _m_NodeText;
        #endregion

        #region Constructors

        /// <summary>
        /// Root nodes are built here, before FacIntId can be set, so the main node's key is
        /// "MainNode:" plus a null id and its DataKey is null.
        /// </summary>
        public ResidentTreeManager()
        {
            _m_ResidentTreeCtrl = new Tree();
            _LoadRootNodes(); 
        }
        #endregion

        #region Public

        public Tree GetResidentTree()
        {
            return _m_ResidentTreeCtrl;
        }

        public string FacIntId
        {
            get { return _m_FacIntId; }
            set { _m_FacIntId = value; }
        }
        public string StateCd
        {
            get { return _m_StateCd; }
            set { _m_StateCd = value; }
        }
        public int DischargeDays
        {
            get { return _m_DischargeDays; }
            // Negative input becomes 0. At 0, any discharged resident whose submission date is not
            // in the future is left out, because the filter compares with >=.
            set { _m_DischargeDays = (value >= 0 ) ? value : 0; }
           
        }

        public void LoadResidents()
        {
            _LoadResidents();
        }

        public void LoadAssessments(DataTable inNodeText, ref UltraTreeNode inselNode)
        {
            _m_NodeText = inNodeText;
            _m_selNode = inselNode;
            _LoadAssessments(_m_NodeText, ref _m_selNode);

        }

        #endregion
        #region Private

        private void _LoadRootNodes()
        {

            // 28 labels: "All Roster" first, 26 letters, then "Other". Their node keys use the
            // exact "Alpha: " + label format that _LoadResidents looks up.
            string[] arrStrAlphabet = "All Roster,A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z,Other".Split(',');

            string strDisplayText;
            string strTempKey;

            _m_ResidentTreeCtrl.Nodes.Clear();

            strDisplayText = "Residents";
            strTempKey = "MainNode:" + _m_FacIntId;
            UltraTreeNode newnode;

            newnode = _m_ResidentTreeCtrl.Nodes.Add(strTempKey, strDisplayText);
            newnode.DataKey = _m_FacIntId;
            newnode.Override.NodeAppearance.Image = _m_ImgLst.Images["icon_res"];
            newnode.Expanded = true;

            for (int i = 0; i < arrStrAlphabet.Length; i++)
            {
                strDisplayText = arrStrAlphabet[i];
                strTempKey = "Alpha: " + arrStrAlphabet[i];

                // Nodes[0] is the "Residents" main node just added, so every label becomes its
                // child.
                UltraTreeNode root = _m_ResidentTreeCtrl.Nodes[0];

                newnode = root.Nodes.Add(strTempKey, strDisplayText);
                    newnode.DataKey = arrStrAlphabet[i];
                    newnode.Override.NodeAppearance.Image = _m_ImgLst.Images["icon_res"];
            }

        }

        private void _LoadResidents()
        {
            DataTable dt = new DataTable();
            UltraTreeNode root;
            UltraTreeNode uNode;

            DataRow row;
            string displayName;
            string strKey;
            string strNodeName;
            DateTime SubDate;
            DateTime CurrentDate = new DateTime();
            CurrentDate = DateTime.Now;
            double SubDays = 0; ;
            dt = _GetResidents();

            // Rows are processed one at a time. A row that fails with anything other than a
            // missing-key error stops the whole loop, and nodes added before it stay in the tree.
            for (int iRowCnt = 0; iRowCnt < dt.Rows.Count; iRowCnt++)
            {
                row = dt.Rows[iRowCnt];
                
                try
                {

                    bool bAdd = true;
                    string status;
                    
                    // Discharge codes "10", "11" and "12" count as discharged. Example: with
                    // DischargeDays 30, a code "11" row submitted 45 days ago is skipped (45 >=
                    // 30), while one submitted 10 days ago is shown with a discharged icon. A null
                    // SUBMISSION_DATE makes Convert.ToDateTime throw, and that error is rethrown
                    // below.
                    status = row["DISCHARGE_CODE"].ToString();
                    SubDate = Convert.ToDateTime(row["SUBMISSION_DATE"]);
                    SubDays = (CurrentDate - SubDate).TotalDays;

                    if (status == "10" || status == "11" || status == "12")
                    {
                        if (SubDays >= _m_DischargeDays)
                        {
                            bAdd = false;
                        }
                    }

                    if (bAdd)
                    {
                        displayName = row["LAST_NAME"].ToString() + ", " + row["FIRST_NAME"].ToString();

                        // Only on Oracle does the row carry the current facility columns. There, a
                        // resident now at another facility gets that facility's name and CCN
                        // appended.
                        if (AppData.Instance.Database.DatabaseType.Equals(DatabaseTypes.Oracle) && row["CURRENT_FAC_INTERNAL_ID"].ToString() != _m_FacIntId)
                        {
                            displayName = displayName + " - Currently at: " + row["FAC_NAME"].ToString() + " (CCN:" + row["PRVDR_NUM"].ToString() + ")";
                        }

                        // The "ResidentIDa:"/"Resa:" prefixes for All Roster differ from the
                        // "ResidentID:"/"Res:" prefixes under letter nodes, so the two nodes for
                        // one resident never share a key.
                        strKey = "ResidentIDa:" + row["RESIDENT_INTERNAL_ID"];
                        root = _m_ResidentTreeCtrl.Nodes[0].Nodes["Alpha: All Roster"];
                        uNode = root.Nodes.Add(strKey, displayName);
                        // DataKey holds the resident id as an int; a non-numeric id throws
                        // FormatException, which is rethrown by the catch below.
                        uNode.DataKey = int.Parse(row["RESIDENT_INTERNAL_ID"].ToString());
                        // GENDER "1" selects male icons; every other value, including empty,
                        // selects female icons.
                        if (row["GENDER"].ToString().Equals("1"))
                        {
                            if (status == "10" || status == "11" || status == "12")
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["discharged_male"];
                            }
                            else
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["icon_male"];
                            }
                        }
                        else
                        {
                            if (status == "10" || status == "11" || status == "12")
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["discharged_female"];
                            }
                            else
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["icon_female"];
                            }
                        }

                        strNodeName = "Node";
                        strKey = "Resa:" + row["RESIDENT_INTERNAL_ID"];

                        // The placeholder child gives the node something to expand.
                        // _LoadAssessments clears it before adding real assessment nodes.
                        uNode.Nodes.Add(strKey, strNodeName);

                        displayName = row["LAST_NAME"].ToString() + ", " + row["FIRST_NAME"].ToString();

                        if (AppData.Instance.Database.DatabaseType.Equals(DatabaseTypes.Oracle) && row["CURRENT_FAC_INTERNAL_ID"].ToString() != _m_FacIntId)
                        {
                            displayName = displayName + " - Currently at: " + row["FAC_NAME"].ToString() + " (CCN:" + row["PRVDR_NUM"].ToString() + ")";
                        }

                        strKey = "ResidentID:" + row["RESIDENT_INTERNAL_ID"];
                        // The letter comes from the upper-cased first character of "LAST, FIRST".
                        // For example, last name "smith" selects "Alpha: S". An empty last name
                        // yields ",", and a digit yields that digit; neither has a node, so the
                        // lookup fails into the catch. By then the All Roster node has already
                        // been added.
                        root = _m_ResidentTreeCtrl.Nodes[0].Nodes["Alpha: " + displayName.Substring(0, 1).ToUpper()];
                        uNode = root.Nodes.Add(strKey, displayName);
                        uNode.DataKey = int.Parse(row["RESIDENT_INTERNAL_ID"].ToString());
                        if (row["GENDER"].ToString().Equals("1"))
                        {
                            if (status == "10" || status == "11" || status == "12")
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["discharged_male"];
                            }
                            else
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["icon_male"];
                            }
                        }
                        else
                        {
                            if (status == "10" || status == "11" || status == "12")
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["discharged_female"];
                            }
                            else
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["icon_female"];
                            }
                        }

                        strNodeName = "Node";
                        strKey = "Res:" + row["RESIDENT_INTERNAL_ID"];

                        uNode.Nodes.Add(strKey, strNodeName);

                    }
                }
                catch (Exception exc)
                {
                    string msg = exc.Message;
                    // Only a missing-key ArgumentException is recovered from. The resident is then
                    // filed under "Other" with the same "ResidentID:"/"Res:" keys, and the icon is
                    // chosen again from the discharge code read afresh from the row.
                    if (exc.GetType().Name.Equals("ArgumentException") && exc.Message.Contains("Key not found"))
                    {
                        displayName = row["LAST_NAME"].ToString() + ", " + row["FIRST_NAME"].ToString();
                        string dischargeStatus = row["DISCHARGE_CODE"].ToString();

                        if (AppData.Instance.Database.DatabaseType.Equals(DatabaseTypes.Oracle) && row["CURRENT_FAC_INTERNAL_ID"].ToString() != _m_FacIntId)
                        {
                            displayName = displayName + " - Currently at: " + row["FAC_NAME"].ToString() + " (CCN:" + row["PRVDR_NUM"].ToString() + ")";
                        }

                        strKey = "ResidentID:" + row["RESIDENT_INTERNAL_ID"];
                        root = _m_ResidentTreeCtrl.Nodes[0].Nodes["Alpha: Other"];
                        uNode = root.Nodes.Add(strKey, displayName);
                        uNode.DataKey = int.Parse(row["RESIDENT_INTERNAL_ID"].ToString());
                        if (row["GENDER"].ToString().Equals("1"))
                        {
                            if (dischargeStatus == "10" || dischargeStatus == "11" || dischargeStatus == "12")
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["discharged_male"];
                            }
                            else
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["icon_male"];
                            }
                        }
                        else
                        {
                            if (dischargeStatus == "10" || dischargeStatus == "11" || dischargeStatus == "12")
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["discharged_female"];
                            }
                            else
                            {
                                uNode.Override.NodeAppearance.Image = _m_ImgLst.Images["icon_female"];
                            }
                        }

                        strNodeName = "Node";
                        strKey = "Res:" + row["RESIDENT_INTERNAL_ID"];

                        uNode.Nodes.Add(strKey, strNodeName);
                    }
                    else
                    {
                        // Any other failure is wrapped with the row context and ends the whole
                        // load.
                        throw new Exception(msg + ": Error loading resident into tree node", exc);
                    }
                }

            }
        }
        /// <summary>
        /// Replaces selNode's children, including the placeholder, with one node per assessment
        /// row. Keys nest under the parent's key: parent "ResidentID:42" with MDS_ASMT_ID 7 gives
        /// "ResidentID:42/AssessmentID:7". The date text follows the current culture's short date
        /// format.
        /// </summary>
        private void _LoadAssessments(System.Data.DataTable AssessGrid, ref UltraTreeNode selNode)
        {
            string displayName;
            string strKey;
            string strNodeName;
            selNode.Nodes.Clear();

            try
            {
                foreach (DataRow assessRow in AssessGrid.Rows)
                {
                    strNodeName = assessRow["ASSESSMENT_TYPE"].ToString();
                    if (AppData.Instance.Database.DatabaseType.Equals(DatabaseTypes.Oracle))
                    {
                        // On Oracle the facility name is shown only when the assessment's facility
                        // id differs from _m_FacIntId. Same facility gives "TYPE - date - (CCN:
                        // num)", another facility gives "TYPE - date - (NAME CCN: num)".
                        displayName = strNodeName + " - " + ((DateTime)assessRow["TRGT_DT"]).ToShortDateString() + " - (" + (_m_FacIntId == assessRow["FAC_PRVDR_INTRNL_ID"].ToString() ? "" : assessRow["FAC_NAME"].ToString() + " ") + "CCN: " + assessRow["A0100B_CMS_CRTFCTN_NUM"] + ")";
                    }
                    else
                    {
                        displayName = strNodeName + " - " + ((DateTime)assessRow["TRGT_DT"]).ToShortDateString() + " - (CCN: " + assessRow["A0100B_CMS_CRTFCTN_NUM"] + ")";
                    }

                    strKey = selNode.Key + "/AssessmentID:" + assessRow["MDS_ASMT_ID"];
                    selNode.Nodes.Add(strKey, displayName);
                }
            }
            catch (Exception exc)
            {
                string msg = exc.Message;
                // A missing-key error is swallowed. The loop has already ended, so rows after the
                // failing one are not added, and earlier rows remain.
                if (exc.GetType().Name.Equals("ArgumentException") && exc.Message.Contains("Key not found"))
                {
                    msg = "";
                }
                else
                {
                    // The new exception takes the caught exception's InnerException as its inner
                    // exception.
                    throw new Exception(msg + ": Error loading resident into tree node", exc.InnerException);
                }
            }

        }
        /// <summary>
        /// Returns one row per resident for the facility. Oracle calls a package procedure with
        /// state code, facility id and an output ref cursor; other databases call a differently
        /// named procedure with the facility id only.
        /// </summary>
        private DataTable _GetResidents()
        {
            DataTable dtResTable = new DataTable();

            Zallenix.Db.Database database = AppData.Instance.Database;
            using (DbConnection connection = database.GetConnection())
            {
                if (database.DatabaseType.Equals(DatabaseTypes.Oracle))
                {
                    using (OracleCommand command = ((OracleCommand)database.GetCommand(connection, "MDS30_ASSESSMENT.GetResidentsFacility", CommandType.StoredProcedure)))
                    {
                        command.Parameters.Add("inStateCd", OracleType.VarChar).Value = this._m_StateCd;
                        command.Parameters.Add("inFacIntId", OracleType.Number).Value = this._m_FacIntId;
                        // The adapter fills the table from this output cursor parameter.
                        command.Parameters.Add("outResList", OracleType.Cursor).Direction = ParameterDirection.Output;

                        using (DbDataAdapter adapter = database.GetDataAdapter())
                        {
                            adapter.SelectCommand = command;
                            // DbDataAdapter.Fill opens the connection itself when it is closed.
                            // The using block disposes the connection either way.
                            adapter.Fill(dtResTable);
                        }
                    }
                }
                else
                {
                    using (DbCommand command = database.GetCommand(connection, "MDS30_GetResidentsFacility", CommandType.StoredProcedure))
                    {
                        // The state code is not sent on this path. The rows here are read without
                        // the current facility columns, since _LoadResidents only touches those on
                        // Oracle.
                        command.Parameters.Add(database.GetParameter("inFacIntId", _m_FacIntId));

                        using (DbDataAdapter adapter = database.GetDataAdapter())
                        {
                            adapter.SelectCommand = command;
                            adapter.Fill(dtResTable);
                        }
                    }
                }
            }


            return dtResTable;
        }

            #endregion
    }
}
