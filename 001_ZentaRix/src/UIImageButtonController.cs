using UnityEngine;

public class UIImageButtonController : UIButtonController
{
    [SerializeField]
    [InitProperty]
    [HideInInspector]
    private UIImageButton _ImageButton = null;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public UIImageButton ImageButton
    {
        get { return _ImageButton; }
    }

    /// <summary>
    /// Applies the changed values to the child widgets.
    /// </summary>
    protected override void OnValuesChange()
    {
        // The base sizing runs first, and then the image button's own collider is sized to the
        // same width and height.
        base.OnValuesChange();
		if(ImageButton != null)
		{
			BoxCollider bc = ImageButton.GetComponent<BoxCollider>();
            bc.size = new Vector3(Width, Height, bc.size.z);
		}
    }
}
