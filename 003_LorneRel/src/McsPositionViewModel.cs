namespace LorneRel
{
    /// <summary>
    /// One axis position as display text, e.g. "12.345".
    /// </summary>
    public class McsPositionViewModel
    {
        public string Position { get; set; }
    }
}
