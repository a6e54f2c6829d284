namespace LorneRel
{
    /// <summary>
    /// One row of the memory explorer: a word or long of system memory in hex, decimal and float.
    /// </summary>
    public class McsMemoryItem
    {
        public int No { get; set; }
        public string Address { get; set; }
        public string HexVal { get; set; }
        public string DecVal { get; set; }
        public string FloatVal { get; set; }
    }
}
