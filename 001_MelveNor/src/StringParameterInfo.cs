/*
 * Describes one string parameter: its name, number and length.
 */
namespace MelveNor
{
    public class StringParameterInfo
    {
        public string Name { get; set; }

        public int Number { get; set; }

        public int Length { get; set; }
    }
}
