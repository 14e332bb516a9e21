namespace UIItemBase
{
    /// <summary>
    /// The layouts of item tooltip texts, as the format that ItemSheet.GetTooltip and
    /// GameItemEx.GetTooltip fill ({0} the coloured name, {1} the description, {2} the price).
    /// </summary>
    public class ItemToolTipCSS : Singleton<ItemToolTipCSS>
    {
        // Tooltip of an item in the bag: name over description.
        private const string C_BAG_CSS = "{0}\n{1}";

        public string GetBagTPCSS()
        {
            return C_BAG_CSS;
        }
    }
}
