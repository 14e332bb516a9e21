/*
 * Drives a two-layer progress bar with two optional labels. The main UIProgressBar jumps straight
 * to each new value, while the "inner" child bar slides from its old value to the main value over
 * INNER_PROGRESSBAR_CHANGE_TIME seconds. An optional callback fires while both bars sit at zero.
 */
using UnityEngine;

namespace FenteDex
{
    public class CustomProgressBar : MonoBehaviour
    {
        public delegate void ValueChangeZeroCallBack();

        /// <summary>
        /// Stays true until the first SetProgressValue, which snaps the inner bar instead of
        /// animating it.
        /// </summary>
        bool m_bFirstInit = false;

        private const float INNER_PROGRESSBAR_CHANGE_TIME = 0.5f;
        UIProgressBar m_ProgressBar;
        UILabel m_Label1;
        UILabel m_Label2;

        bool m_bActive = true;
        UIProgressBar m_InnerProgressBar;
        float m_InnerOldValue = 0.0f;

        /// <summary>
        /// Counts seconds since the last animated change. It starts at 0, so the first half second
        /// after start also slides the inner bar from 0 toward the main value.
        /// </summary>
        float m_TimeElapsed;
        ValueChangeZeroCallBack mCallBack = null;

        void Awake()
        {
            m_ProgressBar = gameObject.GetComponent<UIProgressBar>();
            m_Label1 = ObjectCommon.GetChildUILabel(gameObject, "l1");
            m_Label2 = ObjectCommon.GetChildUILabel(gameObject, "l2");

            m_InnerProgressBar = ObjectCommon.GetChildComponent<UIProgressBar>(gameObject, "inner");

            if (m_ProgressBar != null)
                m_bActive = m_ProgressBar.gameObject.activeSelf;

            m_bFirstInit = true;
        }

        void Update()
        {
            if (m_ProgressBar == null || m_InnerProgressBar == null) 
                return ;

            if (m_TimeElapsed >= INNER_PROGRESSBAR_CHANGE_TIME) 
            {
                return ;
            }

            m_TimeElapsed += Time.deltaTime;

            // Gives the fraction of the slide done, clamped to 1. With the inner bar at 0.8 and a
            // new value of 0.5, after 0.25 s it is 0.5, so the inner bar shows 0.65.
            float fSpeed = m_TimeElapsed / INNER_PROGRESSBAR_CHANGE_TIME;
            if (fSpeed > 1)
                fSpeed = 1;
            m_InnerProgressBar.value = Mathf.Lerp(m_InnerOldValue, m_ProgressBar.value, fSpeed);
            if (mCallBack != null)
            {
                // Fires on each frame of the slide where both bars are at 0, until the half second
                // runs out.
                if (m_ProgressBar.value == 0 && m_InnerProgressBar.value == 0)
                {
                    mCallBack();
                }
            }
        }

        public void SetActive(bool bActive)
        {
            // m_bActive was seeded in Awake from the bar's own activeSelf, so a call that matches
            // the current state does nothing.
            if (m_bActive == bActive)
                return;

            m_bActive = bActive;

            if (m_ProgressBar != null)
                m_ProgressBar.gameObject.SetActive(m_bActive);

            if (m_Label1 != null)
                m_Label1.gameObject.SetActive(m_bActive);

            if (m_Label2 != null)
                m_Label2.gameObject.SetActive(m_bActive);

            if (m_InnerProgressBar != null)
                m_InnerProgressBar.gameObject.SetActive(m_bActive);
        }

        public void SetProgressValue(float percent)
        {
            if (m_ProgressBar == null)
                return;

            m_ProgressBar.value = percent;

            if (m_InnerProgressBar == null)
                return;

            if (m_bFirstInit)
            {
                m_InnerProgressBar.value = percent;
                m_bFirstInit = false;
            }
            else
            {
                m_TimeElapsed = 0;
                // Restarts the slide from where the inner bar is now. Update reads the main value
                // live, so a change mid-slide carries on smoothly.
                m_InnerOldValue = m_InnerProgressBar.value;
            }
        }

        public void SetLabel1(string str)
        {
            if (m_Label1 == null)
                return;

            m_Label1.text = str;
        }

        public void SetLabel2(string str)
        {
            if (m_Label2 == null)
                return;

            m_Label2.text = str;
        }

        public void SetCallBack(ValueChangeZeroCallBack callBack)
        {
            mCallBack = callBack;
        }
    }
}
