/*
 * Lets the player rename a character. Awake finds the window, the name input's label and three
 * buttons, and subscribes to the rename response event. OnShow reads an item slot number from a
 * one-string list. OK sends that slot and the typed name to the server. A response whose first
 * integer is 1 shows a success message and closes the panel, and OnRemove drops the subscription.
 */
using UnityEngine;
using FenteDex;
using Common;
using System;
using System.Collections.Generic;
using ZentaRix;

public class ChangeName : GameUIPanelBase
{
	private GameObject mWindow;
	private UILabel mNameText;
	private ExUIButton mBtnOK;
	private ExUIButton mBtnCancel;
	private ExUIButton mBtnClose;
    private int mItemSlot;
    
	void Awake()
	{
		mWindow = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);

		if (null == mWindow)
		{
			// Without the window, no button is wired and the response handler is never registered.
			return;
		}

		mNameText = ObjectCommon.GetChildUILabel(mWindow, "AccountInput/l1");

		if (mNameText != null)
		{
			mNameText.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("input_new_name");
		}

		mBtnOK = ObjectCommon.GetChildExUIButton(mWindow, "b1");
		if (mBtnOK != null)
		{
			mBtnOK.OnButtonClick = OnBtnOKClicked;
		}

		mBtnCancel = ObjectCommon.GetChildExUIButton(mWindow, "b2");
		if (mBtnCancel != null)
		{
			mBtnCancel.OnButtonClick = OnBtnCloseClicked;
		}

		mBtnClose = ObjectCommon.GetChildExUIButton(mWindow, "b3");
		if (mBtnClose != null)
		{
			mBtnClose.OnButtonClick = OnBtnCloseClicked;
		}

		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChangeNameResponse, OnChangeNameResponse);
	}

	override public void OnShow(object showParam = null)
    {
		List<string> list = showParam as List<string>;

		if (list != null && list.Count == 1)
		{
			try
			{
				// A string that is not a number is logged, and mItemSlot keeps its earlier value,
				// which is 0 on first show.
				mItemSlot = Convert.ToInt32(list[0]);
			}
			catch (System.Exception ex)
			{
				Common.DebugLog.LogException(ex.Message);
			}
		}

		list = null;
    }

	override public void OnClose()
	{
	}

	override public void  OnRemove()
	{
		mNameText = null;
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChangeNameResponse, OnChangeNameResponse);
	}

	private void OnBtnCloseClicked()
	{
		GameUIManager.instance.CloseWindowToRollback("rename_panel");
	}

	private void OnBtnOKClicked()
	{
		// The label shows the prompt while nothing is typed: the name is its input's value.
		string newName = mNameText.GetComponentInParent<UIInput>().value;
		// An empty name shows a message and sends nothing, so the server never sees a blank
		// rename.
		if(newName == null || newName == string.Empty)
		{
			Singleton<MessageCodeMgr>.GetInstance().ShowMessage("RENAME_NULL_NAME");
			return;
		}

		T3MsgHandle.MsgChangeName.ChangeNameRequest(mItemSlot, newName);
	}

	void OnChangeNameResponse(ClientEvent eve)
	{
		if (eve == null)
		{
			return;
		}

		int iResult = 0;
		eve.GetParameterInt32(ref iResult, 0);

		// Any result other than 1 leaves the panel open and shows nothing here.
		if (iResult == 1)
		{
			Singleton<MessageCodeMgr>.GetInstance().ShowMessage("RENAME_SUCCESS");
			
			GameUIManager.instance.CloseWindowToRollback("rename_panel");
		}
	}
}
