/*
 * Records scene materials and sprite renderers together with data for each, keeping a JSON copy of
 * each data list in a serialized string through LitJson. AddMaterial and AddSpriteRender append to
 * an object list and its data list together, then rewrite the JSON. SerialData rebuilds the data
 * lists from those strings, and SceneSpriteData turns stored rect and pivot values back into a
 * Rect or Sprite.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using LitJson;

public class SceneSpriteData
{
    public string mName;
    public double mPivotX;
    public double mPivotY;
    public double mRectLeft;
    public double mRectTop;
    public double mRectWidth;
    public double mRectHeight;

    /// <summary>
    /// Example: mRectLeft 10 with scale 0.5 gives x 5; every field is scaled the same way.
    /// </summary>
    public Rect GetRect(float scale)
    {
        return new Rect((float)mRectLeft * scale, (float)mRectTop * scale,
            (float)mRectWidth * scale, (float)mRectHeight * scale);
    }
    public void SetRect(Rect rect)
    {
        mRectLeft = rect.xMin;
        mRectTop = rect.yMin;
        mRectWidth = rect.width;
        mRectHeight = rect.height;
    }
    public void SetPivot(Vector2 vec)
    {
        mPivotX = vec.x;
        mPivotY = vec.y;
    }

    /// <summary>
    /// The Sprite covers the whole texture, not the stored rect; any exception from Sprite.Create
    /// is logged and null is returned.
    /// </summary>
    public Sprite GetSprite(Texture2D tex)
    {
        if (tex == null)
        {
            return null;
        }
        Rect rect = new Rect(0, 0, tex.width, tex.height);
        Vector2 pivot = new Vector2((float)mPivotX, (float)mPivotY);
        Sprite sprite = null;
        try
        {
            sprite = Sprite.Create(tex, rect, pivot);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.ToString());
        }
        return sprite;
    }
}

public class SceneMatRef : MonoBehaviour
{
    public List<Material> matList = new List<Material>();
    [SerializeField]
    public string dataBin = string.Empty;

    public List<SpriteRenderer> spriteRenderList = new List<SpriteRenderer>();
    [SerializeField]
    public string spriteDataBin = string.Empty;

    public List<MaterialTextureData> matDataList = new List<MaterialTextureData>();
    public List<SceneSpriteData> spriteDataList = new List<SceneSpriteData>();

    /// <summary>
    /// The JSON strings are left as they are, so a later SerialData brings the stored entries back.
    /// </summary>
    public void Clear()
    {
        this.matList.Clear();
        this.matDataList.Clear();

        this.spriteRenderList.Clear();
        this.spriteDataList.Clear();
    }

    public void SerialData()
    {
        try
        {
            // If the first parse succeeds and the second throws, matDataList is replaced while
            // spriteDataList keeps its old value; errors are swallowed.
            matDataList = JsonMapper.ToObject<List<MaterialTextureData>>(this.dataBin);
            spriteDataList = JsonMapper.ToObject<List<SceneSpriteData>>(this.spriteDataBin);
        }
        catch { }
    }

    public void AddMaterial(Material mat, MaterialTextureData data)
    {
        if (mat == null ||data==null)
        {
            return;
        }

        // A material already listed is ignored, its data included.
        if (!this.matList.Contains(mat))
        {
            this.matList.Add(mat);
            this.matDataList.Add(data);
            try
            {
                this.dataBin = JsonMapper.ToJson(this.matDataList);
            }
            catch { }
        }
    }

    public void AddSpriteRender(SpriteRenderer spriteRender, Vector2 pivot)
    {
        if (spriteRender == null || spriteRender.sprite == null)
        {
            return;
        }

        if (this.spriteRenderList.Contains(spriteRender))
        {
            return;
        }

        this.spriteRenderList.Add(spriteRender);
        SceneSpriteData spriteData = new SceneSpriteData();
        spriteData.mName = spriteRender.sprite.name;
        spriteData.SetRect(spriteRender.sprite.rect);
        spriteData.SetPivot(pivot);
        this.spriteDataList.Add(spriteData);
        try
        {
            this.spriteDataBin = JsonMapper.ToJson(this.spriteDataList);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.ToString());
        }
    }
}
