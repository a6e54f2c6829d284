/*
 * Presents an integer attribute as a choice from named items: Value reads and writes the item
 * name, while the stored integer is the mapped code.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelveNor
{
    public class PlcComboAttribute : PlcIntAttribute
    {
        public Dictionary<string, int> Items { get; } = new Dictionary<string, int>();


        public override string Value
        {
            get
            {
                // If no item maps to the stored code, the first item's name is returned, so Items
                // must not be empty.
                string key = Items.FirstOrDefault(item => item.Value == this._value).Key;
                if (key == null)
                {
                    key = Items.ElementAt(0).Key;
                }
                return key;
            }
            set
            {
                // Unknown names are ignored without logging; known ones store the code directly,
                // bypassing the Min/Max clamping of the base class.
                if (Items.ContainsKey(value))
                {
                    _value = (Items[value]);
                    IsEdited = true;
                }
            }
        }
        public PlcComboAttribute(string name, int min, int max, bool use) : base(name, min, max, use)
        { }
    }
}
