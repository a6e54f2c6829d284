namespace LorneRel
{
    /// <summary>
    /// Language of the alarm texts in AlarmInfo.xml: Eng reads the Eng element, Kor the Kor element.
    /// </summary>
    public enum Language
    {
        Eng,
        Kor
    }
}
