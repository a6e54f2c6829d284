/*
 * Stores ten integer status values, loaded in one block by Copy and read through a bounds-checked
 * indexer.
 */
namespace MelveNor
{
    public class McsComPortStatus
    {
        #region Private Member Variable
        private int[] _data;
        #endregion Private Member Variable

        #region Public Method
        public McsComPortStatus()
        {
            _data = new int[10];
        }

        public int this[int index]
        {
            get
            {
                // Indexes outside 0 to 9 read as 0.
                if (index < _data.Length && index >= 0)
                {
                    return _data[index];
                }

                return 0;
            }
        }

        /// <summary>
        /// Array.Copy throws unless ten values remain from startIndex.
        /// </summary>
        public void Copy(int[] array, int startIndex)
        {
            System.Array.Copy(array, startIndex, _data, 0, _data.Length);
        }
        #endregion Public Method
    };
}
