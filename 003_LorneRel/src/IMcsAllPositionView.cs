/*
 * Lets McsAllPositionPresenter fill and preselect the velocity-unit and error-type combo boxes and
 * bind the grid to its row list; the presenter's constructor makes all five calls.
 */
using System.Collections.Generic;

namespace LorneRel
{
    /// <summary>
    /// The all-position window as McsAllPositionPresenter drives it.
    /// </summary>
    public interface IMcsAllPositionView
    {
        void SetDataBinding(IEnumerable<McsAllPositionPresenter.McsAllPositionItem> allPositions);
        void SetVelocityUnitComboboxText(string text);
        void SetVelocityUnitComboboxItem(string[] items);
        void SetErrorPositionTypeComboboxItem(string[] items);
        void SetErrorPositionTypeComboboxText(string item);
    }
}
