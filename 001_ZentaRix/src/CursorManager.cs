/*
 * Draws a 32x32 software cursor at the mouse in OnGUI and hides the system cursor while a cursor
 * texture is set; passing false to ShowCursor or ShowDragCursor restores the system cursor and
 * stops drawing.
 */
using UnityEngine;
using System.Collections.Generic;

public class CursorManager : MonoBehaviour
{
    public enum CursorType
    {
        Cursor_Normal = 0,                        // 正常光标状态   %{cursor_id_btn_6}
        Cursor_Attack,                            // 攻击光标状态   %{cursor_id_atk}
        Cursor_Drag,							  // 拖拉光标状态   %{cursor_id_btn_3}
		Cursor_Pick	,							  // 拾取光标状态   %{cursor_id_pick01}
        Cursor_Count
    }

	Texture mCursor ;
	/// <summary>
	/// Maps each cursor type to a Resources path, filled in Awake. Cursor_Pick reuses the normal
	/// image, and Cursor_Count has no entry.
	/// </summary>
	Dictionary<CursorType, string> mCursors = new Dictionary<CursorType, string> ();

	static CursorManager mInst = null;
	public static  CursorManager instance
	{
		get { return mInst;}
	}
	public void SetCursor(string path)
	{
		mCursor = (Texture)Resources.Load(path) as Texture;
	}
	
	public void SetCursor(CursorType type)
	{
		string str = mCursors[type];
		mCursor = (Texture)Resources.Load(str) as Texture;
	}

	void Awake()
	{
		mInst = this;
		mCursors[CursorType.Cursor_Normal] = "Cursor/cursor_normal";
		mCursors[CursorType.Cursor_Attack] = "Cursor/mouse_attack";
		mCursors[CursorType.Cursor_Drag] = "Cursor/cursor_drag";
		mCursors[CursorType.Cursor_Pick] = "Cursor/cursor_normal";
	}
	
	void OnGUI()
	{
		if (mCursor != null)
		{	
			Vector3 pos = Input.mousePosition;
			// Input counts y from the bottom and GUI from the top, so y is flipped: on a 720-pixel
			// screen a mouse y of 700 gives a rect top of 20. The texture's top-left corner sits
			// on the pointer.
			Rect rect = new Rect(pos.x, Screen.height - pos.y, 32, 32);
			GUI.DrawTexture(rect, mCursor);
		}
	}

	public void ShowDragCursor(bool val)
	{
		if (val)
		{
			Screen.showCursor = false;
			this.SetCursor(CursorType.Cursor_Drag);
		}
		else
		{
			Screen.showCursor = true;
			mCursor = null;
		}
	}

    public void ShowCursor(CursorType type, bool show)
    {
        if (show)
        {
            Screen.showCursor = false;
            SetCursor(type);
        }
        else
        {
            Screen.showCursor = true;
            mCursor = null;
        }
    }
}
