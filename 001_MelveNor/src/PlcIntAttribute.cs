/*
 * Represents a named integer setting whose text Value is parsed and clamped to a Min–Max range
 * before being stored, marking the attribute edited.
 */
namespace MelveNor
{
    public class PlcIntAttribute
    {
        protected int _value;
        protected int Min { get; set; }
        protected int Max { get; set; }

        public virtual string Value
        {
            get
            {
                return _value.ToString();
            }
            set
            {
                int intValue = 0;
                // Out-of-range numbers are clamped instead of rejected: with Min 0 and Max 100,
                // "150" stores 100 and "-5" stores 0, each with a log entry. Text that does not
                // parse leaves the value and edited flag unchanged.
                if (int.TryParse(value, out intValue))
                {
                    if (intValue > Max)
                    {
                        Logger.WriteLog("Plc Parameter attribute", "over value" + intValue, 2);
                        intValue = Max;
                    }
                    else if (intValue < Min)
                    {
                        Logger.WriteLog("Plc Parameter attribute", "under value" + intValue, 2);
                        intValue = Min;
                    }
                    _value = intValue;
                    IsEdited = true;
                }
                else
                {
                    Logger.WriteLog("Plc Parameter attribute", "Invalid value" + intValue, 2);
                }
            }
        }
        //bool to show this attribute is used
        public bool Use { get; protected set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; protected set; }


        public bool IsEdited { get; set; } = false;

        /// <summary>
        /// Raw access: stores the integer without range checking and without setting IsEdited.
        /// </summary>
        public void SetValue(int value)
        {
            _value = value;
        }
        public int GetValue()
        {
            return _value;
        }

        public PlcIntAttribute(string name, int min, int max, bool use)
        {
            this.Name = name;
            this.Min = min;
            this.Max = max;
            this.Use = use;
        }
    }
}
