/*
 * Question kinds Single to Answer are 1 to 3, with 0 undefined.
 */
using System;
using UnityEngine;
using Common;
using GameCmd;
using ProtoBuf;
using T3Network;

public enum QuestionType
{
    Undefine = 0,
    Single = 1,
    Multiple = 2,
    Answer = 3,

}
