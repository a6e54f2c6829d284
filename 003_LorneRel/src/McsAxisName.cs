/*
 * Maps an axis index to its display letter for the alarm history grid.
 */
namespace LorneRel
{
    public class McsAxisName
    {
        public string this[int index]
        {
            get {
                string name = string.Empty;

                switch (index)
                {
                    case 0: name = "X"; break;
                    case 1: name = "Y"; break;
                    case 2: name = "Z"; break;
                    case 3: name = "U"; break;
                    case 4: name = "V"; break;
                    case 5: name = "W"; break;
                    case 6: name = "A"; break;
                    case 7: name = "B"; break;
                    case 8: name = "C"; break;
                    case 9: name = "S"; break;
                    // Indexes outside 0 to 9 fall back to the one-based number as text, for
                    // example 12 gives "13" and -1 gives "0".
                    default: name = (index+1).ToString(); break;
                }

                return name;
            }
        }
    }
}
