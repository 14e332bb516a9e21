/*
 * Holds a show parameter and an equipment operation type, which defaults to EOT_Upgrade.
 */
using UnityEngine;
public class EquipBackgroundData
{
    public object m_ShowParam;
	public EquipOperateType m_OperateType = EquipOperateType.EOT_Upgrade;
}
