/*
 * Checks whether a workflow tree node must be disabled because a dependency is unmet, using
 * dependency rows and recorded node statuses from the given DataSet. It never returns anything but
 * Disabled or NotDetermined.
 */
using System;
using System.Linq;
using System.Data;
using Infragistics.Win.UltraWinTree;

namespace Zallenix.WinformsControls
{
    public class IntraControlHandler : IChain
    {
        public WorkFlowMenu.WorkFlowStatusTypes Process(Infragistics.Win.UltraWinTree.UltraTreeNode node, System.Data.DataSet workflowParams)
        {
            WorkFlowMenu.WorkFlowStatusTypes m_wfst = WorkFlowMenu.WorkFlowStatusTypes.NotDetermined;
            // Both the work_flow_dpndncy and StatusTable tables must exist in the DataSet. The
            // rows chosen here are the dependencies whose ITM_ID equals the node key.
            foreach (DataRow drDep in workflowParams.Tables["work_flow_dpndncy"].Select("ITM_ID = '" + node.Key.ToString().Replace("'", "''") + "'"))
            {
                // Each dependency's WHERE_TXT is used as a filter on StatusTable. If any one
                // dependency matches no status row, the node is disabled and the check stops.
                DataRow[] drFids = workflowParams.Tables["StatusTable"].Select(drDep["WHERE_TXT"].ToString());
                if (drFids.Count() <= 0)
                {
                    m_wfst = WorkFlowMenu.WorkFlowStatusTypes.Disabled;
                    break;
                }

                workflowParams.Tables["StatusTable"].Select();
            }

            workflowParams.Tables["work_flow_dpndncy"].Select();
            return m_wfst;
        }
    }
}
