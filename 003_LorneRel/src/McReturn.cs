namespace LorneRel
{
    /// <summary>
    /// Result code of the controller calls: 0 is success (MCS_PRTC_ERROR_SUCCESS), anything else an
    /// error code of the controller or the link.
    /// </summary>
    public enum McReturn
    {
        McSucceed = 0
    }
}
