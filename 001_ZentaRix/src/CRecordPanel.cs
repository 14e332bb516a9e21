/*
 * A panel whose Awake, show, close and remove hooks all do nothing.
 */
using UnityEngine;
using FenteDex;
using Common;

public class CRecordPanel : GameUIPanelBase
{
	void Awake() 
	{
	}

    override public void OnShow(object showParam = null)
    {
    }

	override public void OnClose()
	{
	}

	override public void OnRemove()
	{
	}
}
