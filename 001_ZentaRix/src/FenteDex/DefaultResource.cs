using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// The default_resource config: the mesh and materials used in place of a model whose own
    /// resources are missing, per kind of entity. The player lists are indexed by role - 1.
    /// </summary>
    public class DefaultResource
    {
        public class DefaultAsset
        {
            public string DefaultMesh;
            public List<string> DefaultMat = new List<string>();
        }

        public class DefaultPlayerAsset : DefaultAsset
        {
        }

        public List<DefaultPlayerAsset> DefaultPlayer_B;
        public List<DefaultPlayerAsset> DefaultPlayer_G;
        public List<DefaultAsset> DefaultPlayerWeapon_B;
        public List<DefaultAsset> DefaultPlayerWeapon_G;
        public DefaultAsset DefaultNPC;
        public DefaultAsset DefaultMonster;
        public DefaultAsset DefaultPet;
        public DefaultAsset DefaultMount;
        public DefaultAsset DefaultItem;
    }
}
