/*
 * Wraps the Infragistics grid-bag layout manager; the container overload passes its IContainer
 * straight to the base constructor.
 */
using Infragistics.Win.Misc;
using System.ComponentModel;

namespace Zallenix.WinformsControls
{
    public class GridBagLayoutManager : UltraGridBagLayoutManager
    {
        public GridBagLayoutManager() 
        {
        }

        public GridBagLayoutManager(IContainer container) : base(container)
        {
        }
    }
}
