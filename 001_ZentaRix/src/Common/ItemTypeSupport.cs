namespace Common
{
	/// <summary>
	/// Kinds of item types, by the Begin/End ranges of TItemType.
	/// </summary>
	public static class ItemTypeSupport
	{
		/// <summary>
		/// Weapons, armour and pendants (BeginTotalEquip..EndTotalEquip) and the equipment types
		/// added later (NewAddBeginTotleEquip..NewAddEndTotleEquip, e.g. Claw).
		/// </summary>
		public static bool IsEquipment(TItemType type)
		{
			return (type >= TItemType.BeginTotalEquip && type <= TItemType.EndTotalEquip)
				|| (type >= TItemType.NewAddBeginTotleEquip && type <= TItemType.NewAddEndTotleEquip);
		}

		/// <summary>
		/// Fashion headgear, raiment, arm and wing (BeginFashion..EndFashion).
		/// </summary>
		public static bool isFashion(TItemType type)
		{
			return type >= TItemType.BeginFashion && type <= TItemType.EndFashion;
		}

		/// <summary>
		/// Bound and unbound money and yuanbao (BeginMoney..EndMondy).
		/// </summary>
		public static bool IsMoney(TItemType type)
		{
			return type >= TItemType.BeginMoney && type <= TItemType.EndMondy;
		}

		/// <summary>
		/// A rune (勋章符文), the item whose level comes from its rune record.
		/// </summary>
		public static bool IsRune(TItemType type)
		{
			return type == TItemType.Rune;
		}
	}
}
