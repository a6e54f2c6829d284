namespace LorneRel
{
    /// <summary>
    /// Log level of an error that the window has already shown to the user and then carries on
    /// from; it is only written to the log (Logger levels: 1 fatal, 2 warning, 3 error).
    /// </summary>
    public enum ErrorLogPolicy : uint
    {
        SilentIgnore = 3
    }
}
