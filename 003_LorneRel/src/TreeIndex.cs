namespace LorneRel
{
    /// <summary>
    /// Position of the two program folders under the project root of ProgramTreeModel: the PLC
    /// folder is listed first, the MC folder second.
    /// </summary>
    public enum TreeIndex
    {
        PlcProgramFolder = 0,
        McProgramFolder = 1
    }
}
