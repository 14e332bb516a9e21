namespace Common
{
    /// <summary>
    /// The shape of a skill's area, worked out once from its selection data. For a rectangle:
    /// _Other01 the diagonal, _Other02 the length, _Other03 half the width, _Other04 the angle
    /// between the length and the diagonal in radians and _Other05 the same in degrees.
    /// </summary>
    public struct AOEInfo
    {
        public float _Other01;
        public float _Other02;
        public float _Other03;
        public float _Other04;
        public float _Other05;
    }
}
