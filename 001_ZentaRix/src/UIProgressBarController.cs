/*
 * Keeps an NGUI slider and its background and foreground sprites in step with the controller.
 * Setting Value stores it and calls MarkValuesChange only when it changes. OnValuesChange copies
 * Value to the slider and sizes both sprites to Width by Height.
 */
using UnityEngine;

/// <summary>
/// 一个在运行中管理滑动条的类	
/// 具有平板的dp布局方案
/// </summary>
public class UIProgressBarController : UITemplateController
{

    [SerializeField]
    [InitProperty]
    [HideInInspector]
    protected  UISlider  _Slider = null;	//滑动条组件

    [SerializeField]
    [InitProperty]
    [HideInInspector]
    protected  UISprite  _Background = null;	//背景

    [SerializeField]
    [InitProperty]
    [HideInInspector]
    protected  UISprite  _Foreground = null;	//滑动块

    /// <summary>
    /// Range limits only the inspector; the Value setter does not clamp, so code can store values
    /// outside 0 to 1.
    /// </summary>
    [SerializeField]
    [Range(0.0f, 1.0f)]
    [HideInInspector]
    protected  float _Value = 1.0f;	//当前百分比

    public UISlider Slider
    {
        get
        {
            return this._Slider;
        }
    }	   //组件类
    public UISprite Background
    {
        get
        {
            return this._Background;
        }
    }	//背景类
    public UISprite Foreground
    {
        get
        {
            return this._Foreground;
        }
    }	//前景类

    public float Value
    {
        set
        {
            if (value == this._Value)
            {
                return;
            }
            this._Value = value;
            MarkValuesChange();
        }
        get
        {
            return this._Value;
        }
    }	 //当前百分比

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Applies the changed values to the child widgets.
    /// </summary>
    protected override void OnValuesChange()
    {
        if (Slider != null)
        {
            Slider.value = Value;
        }
        if (Background != null)
        {
            Background.width = Width;
            Background.height = Height;
        }
        // The foreground is sized like the background; the slider handles how much of it is
        // filled.
        if (Foreground != null)
        {
            Foreground.width = Width;
            Foreground.height = Height;
        }
    }
}
