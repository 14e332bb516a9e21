/*
 * Lays out a scrolling text box with its origin at the top-left. It places the background sprite
 * at the origin, clips the scroll view's panel to the area inside the four paddings, sets the
 * scroll direction, and places the label at the padded top-left corner with a matching width. It
 * also fits the drag collider over the whole box. Each setter marks a change only when its value
 * differs.
 */
using UnityEngine;

public class UIScrollTextController : UITemplateController
{

    [SerializeField]
    [InitProperty]
    [HideInInspector]
    private UISprite _Background = null;
    [SerializeField]
    [InitProperty]
    [HideInInspector]
    private UIScrollView _ScrollView = null;
    [SerializeField]
    [InitProperty]
    [HideInInspector]
    protected UILabel _Label = null;
    [SerializeField]
    [InitProperty]
    [HideInInspector]
    private UIDragScrollView _DragScrollView = null;

    /// <summary>
    /// Scroll direction, horizontal by default, copied to the scroll view on each change.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private UIScrollView.Movement _Movement = UIScrollView.Movement.Horizontal;

    [SerializeField]
    [HideInInspector]
    private int _PaddingTop = 10;
    [SerializeField]
    [HideInInspector]
    private int _PaddingBottom = 10;
    [SerializeField]
    [HideInInspector]
    private int _PaddingLeft = 10;
    [SerializeField]
    [HideInInspector]
    private int _PaddingRight = 10;

    public UISprite Background
    {
        get
        {
            return this._Background;
        }
    }
    public UIScrollView ScrollView
    {
        get
        {
            return this._ScrollView;
        }
    }
    public UILabel Label
    {
        get
        {
            return this._Label;
        }
    }
    public UIDragScrollView DragScrollView
    {
        get
        {
            return this._DragScrollView;
        }
    }   

    public int PaddingTop
    {
        get
        {
            return this._PaddingTop;
        }
        set
        {
            if (value == this._PaddingTop)
            {
                return;
            }
            this._PaddingTop = value;
            MarkValuesChange();
        }
    }
    public int PaddingBottom
    {
        get
        {
            return this._PaddingBottom;
        }
        set
        {
            if (value == this._PaddingBottom)
            {
                return;
            }
            this._PaddingBottom = value;
            MarkValuesChange();
        }
    }
    public int PaddingLeft
    {
        get
        {
            return this._PaddingLeft;
        }
        set
        {
            if (value == this._PaddingLeft)
            {
                return;
            }
            this._PaddingLeft = value;
            MarkValuesChange();
        }
    }
    public int PaddingRight
    {
        get
        {
            return this._PaddingRight;
        }
        set
        {
            if (value == this._PaddingRight)
            {
                return;
            }
            this._PaddingRight = value;
            MarkValuesChange();
        }
    }

    public UIScrollView.Movement Movement
    {
        get
        {
            return this._Movement;
        }
        set
        {
            if (value == this._Movement)
            {
                return;
            }
            this._Movement = value;
            MarkValuesChange();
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

    protected override void OnValuesChange()
    {
        if (Background != null)
        {
            Background.width = Width;
            Background.height = Height;
			Background.transform.localPosition = Vector3.zero;
            // A top-left pivot at the origin makes the background span x 0 to Width and y 0 to
            // -Height, the frame the other placements assume.
            Background.pivot = UIWidget.Pivot.TopLeft;
        }
        if (ScrollView != null)
        {
			// The scroll view must have a UIPanel.
			UIPanel up = ScrollView.GetComponent<UIPanel>();
			// Centre and size of the padded area, in integer maths. Example: Width 300, Height 200
			// and all paddings 10 give centre (150 + 5 - 5, -100 - 5 + 5) = (150, -100) and size
			// 280×180. An odd padding truncates, e.g. PaddingLeft 15 adds 7.
			up.baseClipRegion = new Vector4(Width/2 + PaddingLeft/2 - PaddingRight/2,
			                                -Height/2 - PaddingTop/2 + PaddingBottom/2,
			                                Width - PaddingLeft - PaddingRight,
			                                Height - PaddingTop - PaddingBottom);
            ScrollView.movement = Movement;
        }
        if (Label != null)
        {
            Label.width = Width - PaddingLeft - PaddingRight;
            // Starting the label at (PaddingLeft, -PaddingTop) with a top-left pivot lines it up
            // with the clip region's top-left corner.
            Label.transform.localPosition = new Vector3(PaddingLeft, -PaddingTop, 0);
            Label.pivot = UIWidget.Pivot.TopLeft;
        }
		if (DragScrollView != null)
		{
			BoxCollider bc = DragScrollView.GetComponent<BoxCollider>();
			// The centre (Width/2, -Height/2) and size Width×Height cover the same rectangle as
			// the background; a z size of 0 makes the collider flat.
			bc.center = new Vector3(Width/2, -Height/2, 0f);
			bc.size = new Vector3(Width, Height, 0f);
            DragScrollView.transform.localPosition = Vector3.zero;
		}
    }
}
