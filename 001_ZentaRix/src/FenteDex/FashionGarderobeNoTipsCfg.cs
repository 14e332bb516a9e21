/*
 * Plain data holders: a config keeps a list of part-and-index entries with key strings, plus a
 * default string.
 */
using System.Collections.Generic;

namespace FenteDex
{
    public class FasionGarderobeNoTips
    {
        public int FashionPart;
        public int FashionIndex;
        public string NoTipsKey = string.Empty;
    }

    public class FashionGarderoTipsCfg
    {
        public List<FasionGarderobeNoTips> TipsList;
        public string DefaultTips = string.Empty;
    }
}
