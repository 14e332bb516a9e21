using Common;

namespace FenteDex
{
    /// <summary>
    /// The battle-score-up advice ("how to get stronger"): after the player's character has died,
    /// the advice panel is shown once the next scene has loaded (SceneManager). The show state is
    /// set on death and cleared when returning to login.
    /// </summary>
    public class BattleScoreUpManager : Singleton<BattleScoreUpManager>
    {
        public const string PanelName = "battle_score_up_panel";

        private string mConfigText = string.Empty;
        private bool mShowState = false;

        public void Init()
        {
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCBattleScoreUp, "battle_score_up", LoadConfig, ClearConfig);
        }

        public void SetShowState(bool show)
        {
            mShowState = show;
        }

        /// <summary>
        /// Shows the panel when a death asked for it, once per death.
        /// </summary>
        public void ShowScoreUpPanelWhielDead()
        {
            if (!mShowState)
            {
                return;
            }
            mShowState = false;
            if (GameUIManager.instance != null)
            {
                GameUIManager.instance.ShowWindow(PanelName, true);
            }
        }

        private void LoadConfig(string text)
        {
            mConfigText = text ?? string.Empty;
        }

        private void ClearConfig()
        {
            mConfigText = string.Empty;
        }
    }
}
