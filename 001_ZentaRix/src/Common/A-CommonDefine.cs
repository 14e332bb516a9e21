/*
 * Declares enums with explicit values for repeat modes, state-switch outcomes and main or vice
 * fashion choice.
 */
using UnityEngine;

namespace Common
{
	public enum ERepeatMode
	{
		Loop = 0,
		Respawn = 1,
		RespawnAndCut = 2,
	}

	public enum EStateSwitchFlag
	{
		eStateSwitch_Allowed = 0,
		eStateSwitch_Blocked = 1,
		eStateSwitch_Already = 2,
		eStateSwitch_Wait = 3,
	}

	/// <summary>
	/// Values match FashionSelectType one for one, so a cast between the two enums keeps the
	/// meaning.
	/// </summary>
	public enum FashioAdvanceMode
	{
		MainFashion = 0,
		ViceFashion = 1,
		Unknown = 2,
	}

	public enum FashionSelectType
	{
		MainFashion = 0,
		ViceFashion = 1,
		Unkown = 2,
	}
}
