namespace LorneRel
{
    /// <summary>
    /// What a graph window plots: analog input, analog output or spindle.
    /// </summary>
    public enum McsAnalogGraphType
    {
        In,
        Out,
        Spindle
    }
}
