using UnityEngine;
using FenteDex;

/// <summary>
/// The newcomer fund page ("jvbaopen") of the special activity panel. SpecialActivityPanel shows
/// it only while the fund tab is chosen; showing it asks the server for the player's state in
/// every fund on offer, and NewComerFoundationManager keeps the answer.
/// </summary>
public class NewComerFoundationPanel : MonoBehaviour
{
    public void SetActive(bool show)
    {
        gameObject.SetActive(show);
        if (show)
        {
            Singleton<NewComerFoundationManager>.GetInstance().SendNewComerFoundationStatus();
        }
    }
}
