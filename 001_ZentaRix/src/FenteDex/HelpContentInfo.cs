using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// The help texts of the windows (client_help_config, read with XmlSerializer): per window
    /// (PanelName) a list of numbered help items, each a title and a text. A help item is also
    /// made in code to show a text in the help window.
    /// </summary>
    public class HelpContentInfo
    {
        public class HelpItemInfo
        {
            public int Id;
            public string Title = string.Empty;
            public string Content = string.Empty;
        }

        public class HelpPanelInfo
        {
            public string PanelName = string.Empty;
            public List<HelpItemInfo> HelpItemList = new List<HelpItemInfo>();
        }

        public List<HelpPanelInfo> HelpList = new List<HelpPanelInfo>();
    }
}
