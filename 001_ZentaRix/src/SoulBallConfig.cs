/// <summary>
/// A ball of the item soul-ball layout (item_soul_ball, see ItemSoulBallConfig): its position.
/// </summary>
public class SoulBallConfig
{
    public float m_PosX;
    public float m_PosY;
    public float m_PosZ;
}

/// <summary>
/// A line of the item soul-ball layout joining the balls: position, size and rotation.
/// </summary>
public class SoulLineConfig
{
    public float m_PosX;
    public float m_PosY;
    public float m_PosZ;
    public int m_Width;
    public int m_Height;
    public float m_RotX;
    public float m_RotY;
    public float m_RotZ;
}
