using System.Collections.Generic;

/// <summary>
/// The items kept out of the item search (config hide_item_list, read with XmlSerializer):
/// their sheet names, e.g. "100001.sitem".
/// </summary>
public class HideItem
{
    public List<string> ItemList = new List<string>();
}
