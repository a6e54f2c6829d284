using System;
using System.ComponentModel;
using MelveNor;

namespace LorneRel
{
    /// <summary>
    /// Browses the controller's system memory page by page, as words (2 bytes) or longs (4 bytes).
    /// The scroll bar counts rows, so the first address shown is the scroll value times the unit
    /// size.
    /// </summary>
    public class McsMemoryPresenter
    {
        public enum DisPlayUnit
        {
            Word,
            Long
        }

        /// <summary>
        /// Rows shown and longs read per request.
        /// </summary>
        public readonly int RowCount = McsMemoryModel.MemoryReadSize;

        protected McsCommunicator McsCommunicator;
        protected McsDataModel McsDataModel;
        protected IMcsMemoryView MemoryView;
        protected BindingList<McsMemoryItem> MemoryItems = new BindingList<McsMemoryItem>();

        public DisPlayUnit Unit { get; protected set; } = DisPlayUnit.Long;
        public uint StartAddress { get; protected set; }

        protected uint UnitSize => Unit == DisPlayUnit.Word ? 2u : 4u;

        public McsMemoryPresenter(McsCommunicator communicator, IMcsMemoryView memoryView)
        {
            McsCommunicator = communicator;
            McsDataModel = new McsDataModel(communicator);
            MemoryView = memoryView;

            for (int i = 0; i < RowCount; i++)
                MemoryItems.Add(new McsMemoryItem { No = i });

            MemoryView.SetUnitButtonText(Unit);
            MemoryView.SetGridScrollBarMaxSize(MaxScrollValue());
            UpdateMemoryItemList();
            MemoryView.SetDataSource(MemoryItems);
        }

        public void InitDataGridViewStyle()
        {
            MemoryView.SetDoubleBuffering();
            MemoryView.FreezeDataGridViewRows();
            MemoryView.UpdateColor();
        }

        /// <summary>
        /// Switches between word and long rows, keeping the first address shown (rounded down to
        /// the new unit).
        /// </summary>
        public void ChangeAddressUnit()
        {
            uint address = StartAddress;
            Unit = Unit == DisPlayUnit.Word ? DisPlayUnit.Long : DisPlayUnit.Word;
            StartAddress = address / UnitSize * UnitSize;

            MemoryView.SetUnitButtonText(Unit);
            MemoryView.SetGridScrollBarMaxSize(MaxScrollValue());
            MemoryView.UpdateGridScrollBar((int)(StartAddress / UnitSize));
            UpdateMemoryItemList();
        }

        /// <summary>
        /// One wheel notch (120) moves three rows; turning away from the user scrolls up.
        /// </summary>
        public void MoveScrollBarByMouseWheel(int delta)
        {
            long value = StartAddress / UnitSize - delta / 40;
            MemoryView.UpdateGridScrollBar((int)Math.Max(0, Math.Min(int.MaxValue, value)));
        }

        /// <summary>
        /// Fills the rows from the values last read. A word at offset 0 or 1 of its long is the low
        /// half, at 2 or 3 the high half, as McsDataModel.WriteMemory writes it.
        /// </summary>
        public void UpdateMemoryItemList()
        {
            for (int i = 0; i < MemoryItems.Count; i++)
            {
                McsMemoryItem item = MemoryItems[i];
                uint address = StartAddress + (uint)i * UnitSize;
                int value = McsCommunicator.Memory[address & ~3u];
                string hex, dec, flt;

                if (Unit == DisPlayUnit.Word)
                {
                    short word = (short)(address % 4 < 2 ? value & 0xFFFF : (value >> 16) & 0xFFFF);
                    hex = ((ushort)word).ToString("X4");
                    dec = word.ToString();
                    flt = string.Empty;
                }
                else
                {
                    hex = value.ToString("X8");
                    dec = value.ToString();
                    flt = BitConverter.ToSingle(BitConverter.GetBytes(value), 0).ToString();
                }

                string addressText = address.ToString("X8");
                if (item.Address != addressText || item.HexVal != hex || item.FloatVal != flt)
                {
                    item.Address = addressText;
                    item.HexVal = hex;
                    item.DecVal = dec;
                    item.FloatVal = flt;
                    MemoryItems.ResetItem(i);
                }
            }
        }

        public void UpdateStartAddressByScroll(uint scrollValue)
        {
            StartAddress = scrollValue * UnitSize;
            UpdateMemoryItemList();
        }

        public void UpdateScrollBarByAddress(uint address)
        {
            MemoryView.UpdateGridScrollBar((int)Math.Min(int.MaxValue, address / UnitSize));
        }

        public void AddSearchAddress(uint address)
        {
            MemoryView.AddComboSearchAddress(address);
        }

        public void AddWriteAddress(uint address)
        {
            MemoryView.AddComboWriteAddress(address);
        }

        /// <summary>
        /// Writes a word or a long in the current unit; returns the controller's code.
        /// </summary>
        public int WriteDataToMemory(uint address, int value)
        {
            if (McsCommunicator.Connection != McsComStatus.Connected)
                return (int)ErrorCode.ControllerNotConnected;

            return McsDataModel.WriteMemory(address, value, Unit == DisPlayUnit.Word);
        }

        /// <summary>
        /// Reads the longs under the rows shown, from the long holding the first row.
        /// </summary>
        public void RequestData()
        {
            if (McsCommunicator.Connection != McsComStatus.Connected)
                return;

            McsDataModel.UpdateMemory(StartAddress & ~3u, (uint)RowCount);
        }

        protected int MaxScrollValue()
        {
            return (int)Math.Min(int.MaxValue, (uint.MaxValue - (uint)RowCount * UnitSize) / UnitSize);
        }
    }
}
