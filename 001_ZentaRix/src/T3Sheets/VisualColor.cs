using T3Helper;
using T3Network;
using System.Security.Cryptography;

namespace T3Sheets
{
    /// <summary>
    /// T3Script自动生成
    /// </summary>
    public class VisualColor
    {
        public VisualColor()
        {
            
        }
    }
    /// <summary>
    /// T3Script自动生成
    /// </summary>
    public class MeshClass
    {
        public string ShowName = "lovely";
        public string MeshName = "GR_101_F";
        public string Texture = "GR_101_F_1";
        public MeshClass(string show, string mesh, string texture)
        {
            ShowName = show;
            MeshName = mesh;
            Texture = texture;
        }
    }


    /// <summary>
    /// The looks of one body part (face or hair).
    /// </summary>
    public class BodyClass
    {
    }

    public class SexClass
    {
        public BodyClass face = new BodyClass();
        public BodyClass hair = new BodyClass();
    }
}
