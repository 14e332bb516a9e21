/*
 * Name and integer value pair describing one rune property.
 */
using T3Sheets;
using ZentaRix;
using INVENTORY;
using Common;

namespace FenteDex
{
    public class RuneProperty
    {
        public string m_PropertyName;
        public int m_PropertyValue;
    }
}
