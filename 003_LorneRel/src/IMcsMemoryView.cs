/*
 * Lets McsMemoryPresenter fill the address combos, show the word or long unit, bind and style the
 * row grid and drive its scroll bar.
 */
using System.Collections.Generic;

namespace LorneRel
{
    /// <summary>
    /// The memory explorer window as McsMemoryPresenter drives it.
    /// </summary>
    public interface IMcsMemoryView
    {
        void AddComboSearchAddress(uint item);
        void AddComboWriteAddress(uint item);
        void SetUnitButtonText(McsMemoryPresenter.DisPlayUnit disPlayUnit);
        void SetDataSource(IEnumerable<McsMemoryItem> memoryItems);
        void SetDoubleBuffering();
        /// <summary>
        /// Both scroll bar values count rows, not bytes; the presenter turns an address into a row
        /// by dividing it by the unit size.
        /// </summary>
        void SetGridScrollBarMaxSize(int MaxSize);
        void UpdateGridScrollBar(int scrollValue);
        void FreezeDataGridViewRows();
        void UpdateColor();
    }
}
