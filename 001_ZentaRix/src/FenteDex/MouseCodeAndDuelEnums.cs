/*
 * Defines two plain enums: one for mouse input codes (the scroll wheel and the X and Y axes) and
 * one for a player's side in a duel.
 */
using UnityEngine;
using T3Log;
using T3StringManager;
using T3MsgHandle;
using T3DataPool;
using ClientServiceManager;
using T3Network;
using AppBlackBoxHelper;
using AppBlackBox;
using T3Sheets;
using T3Tools;

namespace FenteDex
{
    #region SWIG Start

    #region 实体

    /// <summary>
    /// 鼠标滚轮
    /// </summary>
    public enum MouseCodeEnum
    {
        None = 0,
        ScrollWheel = 1,
        X = 2,
        Y = 3
    }
    #endregion 实体

    #region 欢乐
    public enum EWhichDuel
    {
        /// <summary>
        /// Zero value, meaning no duel side is set.
        /// </summary>
        e_None,
        e_Promoter,
        e_Accept,
    };

    #endregion 欢乐

    #endregion SWIG End
}
