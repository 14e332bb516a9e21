/// <summary>
/// Team menu panel whose show, close and remove hooks do nothing.
/// </summary>
class CTeamMenuPanel : GameUIPanelBase
{

    public CTeamMenuPanel() { }

    public override void OnClose()
    {

    }

    public override void OnRemove()
    {

    }

    public override void OnShow(object showParam = null)
    {

    }
}
