using UnityEngine;

/// <summary>
/// The widgets of one cultivation channel button in CXiuxianPanel's channel group: the button,
/// its progress bar, the channel name, the "opens at" text and the icon.
/// </summary>
public class ChannelNode
{
    public UIButton m_ChannelButton = null;
    public UISlider m_ChannelSlider = null;
    public UILabel m_ChannelNameLabel = null;
    public UILabel m_OpenClassLabel = null;
    public GameObject m_ChannelIcon = null;
}
