/*
 * Stores a numbered, fixed-size integer array with an axis flag, exposed through an indexer.
 */
namespace MelveNor
{
    public class DefaultAxisData
    {
        public int No { get;}
        public int[] AxisData { get; }
        public bool IsAxis { get; }

        public DefaultAxisData(int no, int dataCount, bool isAxis)
        {
            No = no;
            AxisData = new int[dataCount];
			IsAxis = isAxis;
        }

        /// <summary>
        /// Indexes straight into AxisData, so any index outside 0 to dataCount-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int this[int index] {
            get { 
                return this.AxisData[index];
            }
            set
            {
                this.AxisData[index] = value;
            }
        }
    }
}
