/*
 * Wraps an NGUI UIToggle on the same object, passing its change events to one callback and greying
 * out its sprites and label when disabled through enabledEx.
 */
using UnityEngine;

namespace FenteDex
{
    public class CustomToggle:MonoBehaviour
    {
        public delegate void CustomToggleCallBack(CustomToggle toggle);

        private UIToggle m_Toggle;
        private UISlicedSprite m_Bg;
        private UISlicedSprite m_Front;
        private UILabel m_Label;
        private BoxCollider m_BoxCollider;

        private CustomToggleCallBack m_Call;

        public bool value
        {
            get
            {
                if (m_Toggle != null)
                    return m_Toggle.value;
                return false;
            }
            set
            {
                if (m_Toggle != null)
                {
                    m_Toggle.value = value;
                    // Keeps startsActive equal to the value, so the toggle's start-up state
                    // matches what was set here.
                    m_Toggle.startsActive = value;
                }
            }
        }

        /// <summary>
        /// Write-only. False disables the collider, tints "bg" and "check" grey and halves the
        /// label alpha; true restores white and full alpha. Each sprite keeps its own alpha, which
        /// is copied into the shared temp colours before assignment.
        /// </summary>
        public bool enabledEx
        {
            set
            {
                if (m_BoxCollider != null)
                    m_BoxCollider.enabled = value;

                if (m_Bg != null)
                {
                    tempWhiteColor.a = m_Bg.color.a;
                    tempGreyColor.a = m_Bg.color.a;
                    m_Bg.color = value ? tempWhiteColor : tempGreyColor;
                }

                if (m_Front != null)
                {
                    tempWhiteColor.a = m_Front.color.a;
                    tempGreyColor.a = m_Front.color.a;
                    m_Front.color = value ? tempWhiteColor : tempGreyColor;
                }

                if (m_Label != null)
                {
                    m_Label.alpha = value ? 1.0f : 0.5f;
                }
            }
        }

        Color tempWhiteColor = Color.white;
        Color tempGreyColor = Color.grey;

        bool m_FirstInit = true;

        void Awake()
        {
            m_Toggle = gameObject.GetComponent<UIToggle>();
            m_Bg = ObjectCommon.GetChildUISlicedSprite(gameObject, "bg");
            m_Front = ObjectCommon.GetChildUISlicedSprite(gameObject, "check");
            m_Label = ObjectCommon.GetChildUILabel(gameObject, "Label");
            m_BoxCollider = gameObject.GetComponent<BoxCollider>();

            if (m_Toggle != null)
            {
                // Set, unlike Add, replaces any delegates already on onChange, so this wrapper is
                // its only listener.
                EventDelegate.Set(m_Toggle.onChange, CallBack);
            }

            m_FirstInit = true;
        }

        public void SetCallBack(CustomToggleCallBack callBack)
        {
            m_Call = callBack;
        }

        /// <summary>
        /// Swallows the first onChange after Awake, so it never reaches m_Call; every later change
        /// passes this wrapper to the callback.
        /// </summary>
        void CallBack()
        {
            if (m_FirstInit)
            {
                m_FirstInit = false;
                return;
            }

            if (m_Call != null)
            {
                m_Call(this);    
            }
        }
    }
}
