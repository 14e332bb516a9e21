using System.Collections.Generic;

/// <summary>
/// The shaders of the game: the loader of the shader bundle, kept loaded once all shaders are in
/// (ShaderAssetex, see LoadGameControl), and the names of the shaders the loaded scenes use,
/// each registered once (see SceneEx).
/// </summary>
public class ShaderManager : Singleton<ShaderManager>
{
    public Loader ShaderAssetex = null;

    private readonly HashSet<string> mShaderNames = new HashSet<string>();

    public bool HaveHaderName(string shaderName)
    {
        return !string.IsNullOrEmpty(shaderName) && mShaderNames.Contains(shaderName);
    }

    public void AddShaderName(string shaderName)
    {
        if (!string.IsNullOrEmpty(shaderName))
        {
            mShaderNames.Add(shaderName);
        }
    }
}
