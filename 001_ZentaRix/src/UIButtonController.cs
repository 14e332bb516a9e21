/*
 * Drives a button's BoxCollider, label and background sprite from the controller's Width and
 * Height and a set of serialized text and depth values. The public setters store a new value and
 * call MarkValuesChange only when it differs from the current one. OnValuesChange then applies the
 * values to each child component that is assigned. IsDepthControllable chooses the direction: true
 * pushes stored depths into the widgets, false reads the widgets' depths back. The background
 * sprite, when present, supplies minWidth and minHeight. UIInputController builds on this class.
 */
using UnityEngine;

/// <summary>
/// 一个在运行中管理按钮的类OnlyButtonWithLabel  
/// 具有类似于平板dp的尺寸管理方案
/// 使用此方法可以方便我们的调用和扩展
/// </summary>
public class UIButtonController : UITemplateController
{

    /// <summary>
    /// The button whose BoxCollider follows the controller's size.
    /// </summary>
    [SerializeField]
    [InitProperty]
    [HideInInspector]
    private   UIButton  _Button = null;    //按钮类

    [SerializeField]
    [InitProperty]
    [HideInInspector]
    protected  UILabel   _Label= null;	//文本类

    [SerializeField]
    [InitProperty]
    [HideInInspector]
    protected  UISprite  _Background= null;	//精灵类

    [SerializeField]
    [HideInInspector]
    private  string _LabelText = string.Empty;	//文本

    /// <summary>
    /// The label's default depth of 10 is above the background's 6.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private  int _LabelDepth = 10;	//文本显示深度

    [SerializeField]
    [HideInInspector]
    private  int _BackgroundDepth = 6;	//背景显示深度

    /// <summary>
    /// Decides whether the depths are written to the widgets or read back from them.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private  bool _IsDepthControllable = true;
    public UIButton Button
    {
        get
        {
            return this._Button;
        }
    }           //按钮类

    public UILabel Label
    {
        get
        {
            return this._Label;
        }
    }	       //文本类

    public UISprite Background
    {
        get
        {
            return this._Background;
        }
    }	        //精灵类

    public string LabelText
    {
        get
        {
            return this._LabelText;
        }
        set
        {
            // The equality check means setting the same text twice does not mark a change.
            if (value == this._LabelText)
            {
                return;
            }
            this._LabelText = value;
            MarkValuesChange();
        }
    }	 //文本

    public int LabelDepth
    {
        get
        {
            return this._LabelDepth;
        }
        set
        {
            if (value == this._LabelDepth)
            {
                return;
            }
            this._LabelDepth = value;
            MarkValuesChange();
        }
    }	 //文本显示深度

    public int BackgroundDepth
    {
        get
        {
            return this._BackgroundDepth;
        }
        set
        {
            if (value == this._BackgroundDepth)
            {
                return;
            }
            this._BackgroundDepth = value;
            MarkValuesChange();
        }
    }	 //背景显示深度

    public bool IsDepthControllable
    {
        get
        {
            return this._IsDepthControllable;
        }
        set
        {
            if (value == this._IsDepthControllable)
            {
                return;
            }
            this._IsDepthControllable = value;
            MarkValuesChange();
        }
    }

    /// <summary>
    /// Falls back to the base minimum when no background sprite is assigned.
    /// </summary>
    public override int minWidth
    {
        get
        {
            if (_Background != null)
            {
                return _Background.minWidth;
            }
            return base.minWidth;
        }
    }

    public override int maxWidth
    {
        get
        {
            return base.maxWidth;
        }
    }

    public override int minHeight
    {
        get
        {
            if (_Background != null)
            {
                return _Background.minHeight;
            }
            return base.minHeight;
        }
    }

    public override int maxHeight
    {
        get
        {
            return base.maxHeight;
        }
    }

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
        // Requires a BoxCollider on the button; x and y follow Width and Height while z is
        // preserved.
        if (Button != null)
        {
            BoxCollider bc = Button.GetComponent<BoxCollider>();
            bc.size = new Vector3(Width, Height, bc.size.z);
        }
        if (Label != null)
        {
            if (IsDepthControllable)
            {
                Label.depth = LabelDepth;
            }
            else
            {
                // Reading back through the property calls MarkValuesChange whenever the widget's
                // depth differs from the stored one.
                LabelDepth = Label.depth;
            }
            Label.text = LabelText;
        }
        if (Background != null)
        {
            if (IsDepthControllable)
            {
                Background.depth = BackgroundDepth;
            }
            else
            {
                BackgroundDepth = Background.depth;
            }

            // The background is stretched to the controller's Width and Height.
            Background.width = Width;
            Background.height = Height;
        }
    }
}
