/*
 * Extends UIButtonController for a text input. After the base class handles the button, label and
 * background, it sizes the input's BoxCollider to Width by Height with its centre at Width/2, and
 * applies CharacterLimit, which defaults to 10. While IsLabelSizeControllable holds, it sets the
 * label width to 80% of Width.
 */
using UnityEngine;

public class UIInputController : UIButtonController
{

    [SerializeField]
    [InitProperty]
    [HideInInspector]
    private  UIInput  _Input = null;

    [SerializeField]
    [HideInInspector]
    private  int _CharacterLimit = 10;

    [SerializeField]
    [HideInInspector]
    private  bool _IsLabelSizeControllable = true;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public UIInput Input
    {
        get
        {
            return this._Input;
        }
    }

    public int CharacterLimit
    {
        get
        {
            return this._CharacterLimit;
        }
        set
        {
            if (value == this._CharacterLimit)
            {
                return;
            }
            this._CharacterLimit = value;
            MarkValuesChange();
        }
    }

    public bool IsLabelSizeControllable
    {
        get
        {
            return this._IsLabelSizeControllable;
        }
        set
        {
            if (value == this._IsLabelSizeControllable)
            {
                return;
            }
            this._IsLabelSizeControllable = value;
            MarkValuesChange();
        }
    }

    /// <summary>
    /// Applies the changed values to the child widgets.
    /// </summary>
    protected override void OnValuesChange()
    {
        // The base runs first so the label and background are set before the input-specific sizes.
        base.OnValuesChange();

        if (Input != null)
        {
            BoxCollider bc = Input.GetComponent<BoxCollider>();
            bc.size = new Vector3(Width, Height, bc.size.z);
            // With the centre at Width/2 and size Width, the collider spans local x 0 to Width,
            // e.g. Width 200 gives centre 100.
            bc.center = new Vector3(Width/2, bc.center.y, bc.center.z);
            Input.characterLimit = CharacterLimit;
        }
        if (Label != null && IsLabelSizeControllable)
        {
            // Truncated to int, e.g. Width 205 gives 164.
            Label.width = (int)(Width*0.8f);
        }
    }
}
