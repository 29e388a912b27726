using System.Data;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Interface for managing chain of responsibility design pattern for coordinating customized screen flow
    /// The chain of responsibilty design pattern permits allows for "hero-free" development of complicated workflows
    /// in a manner that is dependant on central team orchestration and coordination
    /// Handlers (coders) can be added/removed without effecting the excution of other handlers (i.e. the UI can be built/tested incompletely)
    /// </summary>
    public interface IChain
    {
        /// <summary>
        /// Returns the workflow status a handler assigns to the given node, using the shared
        /// parameter set.
        /// </summary>
        WorkFlowMenu.WorkFlowStatusTypes Process(UltraTreeNode node, DataSet workflowParams);
    }
}
