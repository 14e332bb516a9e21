/*
 * Keeps the server line count and the current line, and sends line-count and change-line requests
 * through T3MsgHandle. It reads the replies from bit streams and raises GEServiceBranchChange
 * after each update.
 */
using UnityEngine;
using FenteDex;
using Common;

public class ServerBranchManager : Singleton<ServerBranchManager>
{
    public uint mLines;
    byte mCurLine;

    /// <summary>
    /// Always true; nothing here limits a line change.
    /// </summary>
    public bool CanChangeLine()
    {
        return true;
    }

    public void InitCurLine(byte byLine)
    {
        mCurLine = byLine;
    }

    public byte GetCurLine()
    {
        return mCurLine;
    }

    public void GetBranchNum()
    {
        T3MsgHandle.MsgBranchCast.SendToGetLineNum();
    }

    public void OnGetLineNum(ref T3Network.BitMemStream stream)
    {
        if (stream == null)
        {
            return;
        }
        // Set to 1, the same value clear() uses, before the stream read overwrites it.
        mLines = 1;
        stream.Serial(ref mLines);

        //发送通知
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEServiceBranchChange);
    }

    public void OnNewLine(ref T3Network.BitMemStream stream)
    {
        if (stream == null)
        {
            return;
        }

        // The new line is stored both here and in GameClient.Instance.LineId. Two events follow:
        // GEServiceBranchChange, then GEFLUSHNEWLINE carrying the new line number.
        byte newLine = 1;
        stream.Serial(ref newLine);
        mCurLine = newLine;
        GameClient.Instance.LineId = newLine;

        //发送通知
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEServiceBranchChange);

        ClientEvent e = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFLUSHNEWLINE);
        if (e != null)
        {
            e.SetID(GameEventID.GEFLUSHNEWLINE);
            e.AddParameter(newLine);
        }
    }

    public void clear()
    {
        mLines = 1;
        mCurLine = 0;
    }

    public void RequestChangeLine(byte line)
    {
        T3MsgHandle.MsgBranchCast.RequireChangeLine(line);
    }
    
}
