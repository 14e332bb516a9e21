/*
 * Keeps six NGUI controls and AutoBattleManager's auto battle settings in step. Refresh copies the
 * manager's values into the controls on Awake and on every OnEnable. Changes flow back through two
 * handlers, one for the three toggles and one for the three sliders. Each handler writes every
 * present control to the manager and then to SysSetPlayerPrefsManager, not just the one that
 * changed. Missing children are skipped everywhere, so the page works with any subset of the
 * controls.
 */
using FenteDex;
using UnityEngine;

/// <summary>
/// The auto battle page of the options window (COptionPanel, page p2): switches for using
/// potions, buying them when out and reviving the pet, and sliders for the HP/MP shares below
/// which the player and the pet drink. Each change goes to AutoBattleManager at once and is kept
/// in the system settings under the manager's keys.
/// </summary>
public class AutoBattlePanel : MonoBehaviour
{
    private UIToggle m_UseMedicine;
    private UIToggle m_BuyMedicine;
    private UIToggle m_RelivePet;
    private UISlider m_PlayerHp;
    private UISlider m_PlayerMp;
    private UISlider m_PetHp;

    void Awake()
    {
        m_UseMedicine = ObjectCommon.GetChildComponent<UIToggle>(gameObject, "use_medicine");
        m_BuyMedicine = ObjectCommon.GetChildComponent<UIToggle>(gameObject, "buy_medicine");
        m_RelivePet = ObjectCommon.GetChildComponent<UIToggle>(gameObject, "relive_pet");
        m_PlayerHp = ObjectCommon.GetChildUISlider(gameObject, "player_hp");
        m_PlayerMp = ObjectCommon.GetChildUISlider(gameObject, "player_mp");
        m_PetHp = ObjectCommon.GetChildUISlider(gameObject, "pet_hp");
        // Refresh runs before the handlers are attached, so filling in the first values does not
        // call OnSwitchChanged or OnShareChanged.
        Refresh();
        if (m_UseMedicine != null) EventDelegate.Set(m_UseMedicine.onChange, OnSwitchChanged);
        if (m_BuyMedicine != null) EventDelegate.Set(m_BuyMedicine.onChange, OnSwitchChanged);
        if (m_RelivePet != null) EventDelegate.Set(m_RelivePet.onChange, OnSwitchChanged);
        if (m_PlayerHp != null) EventDelegate.Set(m_PlayerHp.onChange, OnShareChanged);
        if (m_PlayerMp != null) EventDelegate.Set(m_PlayerMp.onChange, OnShareChanged);
        if (m_PetHp != null) EventDelegate.Set(m_PetHp.onChange, OnShareChanged);
    }

    /// <summary>
    /// The manager is read again each time the page becomes visible, so changes made while it was
    /// hidden appear.
    /// </summary>
    void OnEnable()
    {
        Refresh();
    }

    /// <summary>Shows the manager's current settings.</summary>
    private void Refresh()
    {
        AutoBattleManager mgr = Singleton<AutoBattleManager>.GetInstance();
        if (m_UseMedicine != null) m_UseMedicine.value = mgr.AutoUseMedicineSwitch;
        if (m_BuyMedicine != null) m_BuyMedicine.value = mgr.AutoBuyMedicine;
        if (m_RelivePet != null) m_RelivePet.value = mgr.AutoReliveWhenPetDead;
        // Slider values are fractions from 0 to 1, the same scale the manager holds, so they are
        // copied without conversion.
        if (m_PlayerHp != null) m_PlayerHp.value = mgr.PlayerUseMedicineByHPPercent;
        if (m_PlayerMp != null) m_PlayerMp.value = mgr.PlayerUseMedicineByMPPercent;
        if (m_PetHp != null) m_PetHp.value = mgr.PetUseMedicineByHPPercent;
    }

    private void OnSwitchChanged()
    {
        AutoBattleManager mgr = Singleton<AutoBattleManager>.GetInstance();
        SysSetPlayerPrefsManager prefs = Singleton<SysSetPlayerPrefsManager>.GetInstance();
        // Any toggle change writes all three toggles; the ones that did not change just store
        // their current value again.
        if (m_UseMedicine != null)
        {
            mgr.AutoUseMedicineSwitch = m_UseMedicine.value;
            prefs.SetSysConfigBool(AutoBattleManager.KeyAutoUseMedicine, mgr.AutoUseMedicineSwitch);
        }
        if (m_BuyMedicine != null)
        {
            mgr.AutoBuyMedicine = m_BuyMedicine.value;
            prefs.SetSysConfigBool(AutoBattleManager.KeyAutoBuyMedicine, mgr.AutoBuyMedicine);
        }
        if (m_RelivePet != null)
        {
            mgr.AutoReliveWhenPetDead = m_RelivePet.value;
            prefs.SetSysConfigBool(AutoBattleManager.KeyAutoRelivePet, mgr.AutoReliveWhenPetDead);
        }
    }

    /// <summary>Shares are stored as whole percents, as AutoBattleManager.LoadSettings reads them.</summary>
    private void OnShareChanged()
    {
        AutoBattleManager mgr = Singleton<AutoBattleManager>.GetInstance();
        SysSetPlayerPrefsManager prefs = Singleton<SysSetPlayerPrefsManager>.GetInstance();
        if (m_PlayerHp != null)
        {
            mgr.PlayerUseMedicineByHPPercent = m_PlayerHp.value;
            // The manager keeps the fraction while the prefs keep a rounded percent: a slider at
            // 0.356 is stored as 36, so precision finer than one percent is lost in the stored
            // value.
            prefs.SetSysSettingConfigInt(AutoBattleManager.KeyPlayerHp, Mathf.RoundToInt(m_PlayerHp.value * 100f));
        }
        if (m_PlayerMp != null)
        {
            mgr.PlayerUseMedicineByMPPercent = m_PlayerMp.value;
            prefs.SetSysSettingConfigInt(AutoBattleManager.KeyPlayerMp, Mathf.RoundToInt(m_PlayerMp.value * 100f));
        }
        if (m_PetHp != null)
        {
            mgr.PetUseMedicineByHPPercent = m_PetHp.value;
            prefs.SetSysSettingConfigInt(AutoBattleManager.KeyPetHp, Mathf.RoundToInt(m_PetHp.value * 100f));
        }
    }
}
