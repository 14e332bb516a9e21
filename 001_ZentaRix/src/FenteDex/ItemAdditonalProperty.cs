using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// The extra properties an item (a rune) carries, as name and value pairs.
    /// </summary>
    public class ItemAdditonalProperty
    {
        private List<RuneProperty> mProperties = new List<RuneProperty>();

        /// <summary>
        /// The properties to show, in the order they were given.
        /// </summary>
        public List<RuneProperty> GetNewPropertyStrs()
        {
            return mProperties;
        }
    }
}
