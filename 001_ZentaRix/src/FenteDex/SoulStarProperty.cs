/*
 * Property type, value and ProFuc code for one soul star property.
 */
using ZentaRix;

namespace FenteDex
{
    public class SoulStarProperty
    {
        public uint PropertyType;
        public int Value;
        public int ProFuc;
    }
}
