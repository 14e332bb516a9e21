/*
 * Holds one character entry and fills it in place from a BitMemStream in Serial. Serial reads each
 * field in a fixed order that must match the sender's layout, so inserting, removing or reordering
 * a call shifts every later field. Two fields are not read on their own but derived from others:
 * LoginState from MainLand and DeleteCountDown from PosZ.
 */
using System;
using UnityEngine;

public class CharSummary
{
    public UInt32                       MainLand;
    public string                       Name = string.Empty;
    public FenteDex.VisualPropertyInfo.UnionVPA VisualPropA = new FenteDex.VisualPropertyInfo.UnionVPA();   /// 可视化属性A
    public FenteDex.VisualPropertyInfo.UnionVPB VisualPropB = new FenteDex.VisualPropertyInfo.UnionVPB();   /// 可视化属性B
    public FenteDex.VisualPropertyInfo.UnionVPC VisualPropC = new FenteDex.VisualPropertyInfo.UnionVPC();   /// 可视化属性C
    public int                          People;
    public UInt32                       Location;
    public UInt32                       Level;
    public UInt32                       SheetID;
    public int                          Title;
    public byte                         CharacterSlot;
    public bool                         InRingSession;                       // In Come Ring Scene
    public bool                         HasEditSession;                      // Enter Game Edit Session
    public bool                         InNewbieland;                        // In Newbie Land
    public int                          PosX;
    public int                          PosY;
    public int                          PosZ;

    public UInt32                       RoleID;
    public Common.ESSCampType           mCampType;                          //国家类型(位于微端的国家界面的国家英雄栏的英雄)

    public UInt64                       CharID;
    public int                          CreateTime;
    public Common.TLoginState           LoginState;
    public int                          DeleteCountDown;
    public UInt32                       ClotheSheetId;
    public Boolean                      IsNewPlayer;
    public void       Serial( ref T3Network.BitMemStream stream)
    {
        stream.Serial(ref MainLand);
        // The number just read into MainLand is also cast to the login state, so after Serial both
        // fields hold the same value.
        this.LoginState = (Common.TLoginState)MainLand;
        stream.SerialUnicodeString(ref Name);
        stream.Serial(ref People);	        // country	= nation
        stream.Serial(ref Location);	    // profession
        stream.Serial(ref Level);

        // Each of the three 64-bit visual property words is read into a local and then assigned
        // through VProperty64 on its union object.
        UInt64 nVPA = 0;
        stream.Serial(ref nVPA);             /// 可视化属性A
        VisualPropA.VProperty64 = nVPA;
        UInt64 nVPB = 0;
        stream.Serial(ref nVPB);             /// 可视化属性B
        VisualPropB.VProperty64 = nVPB;
        UInt64 nVPC = 0;
        stream.Serial(ref nVPC);             /// 可视化属性C
        VisualPropC.VProperty64 = nVPC;

        stream.Serial(ref SheetID);
        stream.Serial(ref Title);
        stream.Serial(ref CharacterSlot);
        stream.Serial(ref InRingSession);
        stream.Serial(ref HasEditSession);
        stream.Serial(ref InNewbieland);
        stream.Serial(ref PosX);
        stream.Serial(ref PosY);
        // The value read here lands in PosZ and is copied into DeleteCountDown at the end of
        // Serial, so both fields hold the same number; no separate value is read for
        // DeleteCountDown.
        stream.Serial(ref PosZ);           // DeleteCountDown
        stream.Serial(ref RoleID);
        stream.Serial(ref CharID);
        DeleteCountDown = PosZ;
    }
}
