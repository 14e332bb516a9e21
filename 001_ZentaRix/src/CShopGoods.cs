/*
 * Plain data holders: ShopTextInfo pairs a shop bulletin with its tab text, and CShopGoods pairs a
 * goods with a sold-out flag.
 */
using ZentaRix;
using FenteDex;

public class ShopTextInfo
{
    public string Bulletin;
    public string TabText;
}

public class CShopGoods
{
    public uint sold_out;
    public CSuperGoods m_SuperGoods = new CSuperGoods();
}
