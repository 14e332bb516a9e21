using Common;
using FenteDex;

namespace T3Sheets
{
    /// <summary>
    /// The additional (random) properties of equipment: their names and how many an item of each
    /// class may carry.
    /// </summary>
    public class AdditionalPropertySheetManager : Singleton<AdditionalPropertySheetManager>
    {
        /// <summary>The shown name of a property id (a CharPropertyType value).</summary>
        public string GetNameByID(int propertyId)
        {
            return Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)propertyId);
        }

        /// <summary>
        /// An item carries one additional property per class step above white: none on white, one
        /// on green, up to five on red; unknown classes carry none.
        /// </summary>
        public int GetCountMaxByItemClass(TItemClass itemClass)
        {
            if (itemClass < TItemClass.White || itemClass > TItemClass.Red)
            {
                return 0;
            }
            return (int)itemClass;
        }
    }
}
