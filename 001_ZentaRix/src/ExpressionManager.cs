/*
 * Loads face icons from an XML config into a list, then uses that list to turn chat phrases into
 * inline icon markup, turn the markup back into phrases, and count phrases in text. Init empties
 * the state and registers LoadFaceConfig and Clear with the config loader. Until LoadFaceConfig
 * has run, the list is empty, so the conversions leave text as it is and the counts return 0.
 * Markup always has the form "[I=1,width,height]#atlas:icon[/I]". Entries are tried in list order,
 * so the order in the XML decides which phrase wins when phrases overlap.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Fields that the XML leaves unset keep their defaults (0 or null). Every text method skips an
/// entry whose mPhrases is null or empty.
/// </summary>
public class FaceIcon
{
    public int mId;
    public string mAtlas;
    public string mIcon;
    public int mWidth;
    public int mHeight;
    public string mPhrases;
}

class ExpressionManager : FenteDex.Singleton<ExpressionManager>
{
    private Dictionary<string, string> mExpressionMap;

    /// <summary>
    /// Shared by PhraseExpressions and HornPhraseExpressions. Each build empties it first, so
    /// markup from the previous icon never carries into the next.
    /// </summary>
    StringBuilderEx mStrBuilder = new StringBuilderEx(32);
    List<FaceIcon> mFaceIconList = new List<FaceIcon>();

    public void Init()
    {
        Clear();
        // The loader gets LoadFaceConfig as the function that receives the eCExpression
        // ("new_expression") config text, and Clear as its clear callback.
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCExpression, "new_expression", LoadFaceConfig, Clear);
    }

    public void Clear()
    {
        if (mExpressionMap != null)
        {
            mExpressionMap.Clear();
        }

        if (mFaceIconList != null)
        {
            mFaceIconList.Clear();
        }
    }

    /// <summary>
    /// Empties the list first, so a reload replaces the entries instead of adding to them. Each
    /// FaceIcon element is then appended in document order.
    /// </summary>
    private void LoadFaceConfig(string expression)
    {
        if (mFaceIconList != null)
        {
            mFaceIconList.Clear();
        }

        XmlReader tmpReader = XmlReader.Create(new StringReader(expression));
        if(tmpReader == null)
        {
            return;
        }
        while (tmpReader.Read())
        {
            if ((tmpReader.MoveToContent() == XmlNodeType.Element) && (tmpReader.Name == "FaceIcon"))
            {
                FaceIcon tmpNode = new FaceIcon();
                if (tmpReader.HasAttributes)
                {
                    // A non-numeric or out-of-range ID, Height or Width is logged and that field
                    // stays 0, but the entry is still added. For example, Width="abc" gives mWidth
                    // 0.
                    if (tmpReader.GetAttribute("ID") != null)
                    {
                        try
                        {
                            tmpNode.mId = System.Convert.ToInt32(tmpReader.GetAttribute("ID"));
                        }
                        catch (Exception ex)
                        {
                            Common.DebugLog.LogException(ex.Message.ToString());
                        }
                    }

                    if (tmpReader.GetAttribute("Atlas") != null)
                    {
                        tmpNode.mAtlas = tmpReader.GetAttribute("Atlas");
                    }

                    if (tmpReader.GetAttribute("Icon") != null)
                    {
                        tmpNode.mIcon = tmpReader.GetAttribute("Icon");
                    }

                    if (tmpReader.GetAttribute("Height") != null)
                    {
                        try
                        {
                            tmpNode.mHeight = System.Convert.ToInt32(tmpReader.GetAttribute("Height"));
                        }
                        catch (Exception ex)
                        {
                            Common.DebugLog.LogException(ex.Message.ToString());
                        }
                    }

                    if (tmpReader.GetAttribute("Width") != null)
                    {
                        try
                        {
                            tmpNode.mWidth = System.Convert.ToInt32(tmpReader.GetAttribute("Width"));
                        }
                        catch (Exception ex)
                        {
                            Common.DebugLog.LogException(ex.Message.ToString());
                        }
                    }

                    if (tmpReader.GetAttribute("Phrases") != null)
                    {
                        tmpNode.mPhrases = tmpReader.GetAttribute("Phrases");
                    }
                }

                if (tmpNode != null)
                {
                    mFaceIconList.Add(tmpNode);
                }
            }
        }

        tmpReader.Close();
    }
        
    /// <summary>
    /// Returns the live list, not a copy. Callers see later reloads, and any change they make
    /// alters what the text methods use.
    /// </summary>
    public List<FaceIcon> GetFaceIconList()
    {
        return mFaceIconList;
    }

    // 将输入框的文字转换为表情
    public void PhraseExpressions(ref string words)
    {
        if (mFaceIconList == null || string.IsNullOrEmpty(words))
        {
            return;
        }

        // Each matching entry replaces every occurrence of its phrase. For example, phrase "/:1"
        // with width 24, height 24, atlas "face" and icon "f1" turns "hi/:1" into
        // "hi[I=1,24,24]#face:f1[/I]". Later entries then search the converted text, markup
        // included.
        for (int i = 0; i < mFaceIconList.Count; i++)
        {
            if (mFaceIconList[i] == null)
                continue;

            if (!string.IsNullOrEmpty(mFaceIconList[i].mPhrases) && words.Contains(mFaceIconList[i].mPhrases))
            {
                mStrBuilder.Remove(0, mStrBuilder.Length);

                mStrBuilder.AppendFormat("[I=1,{0},{1}]#{2}:{3}[/I]",
                              mFaceIconList[i].mWidth, mFaceIconList[i].mHeight, mFaceIconList[i].mAtlas, mFaceIconList[i].mIcon);
                words = words.Replace(mFaceIconList[i].mPhrases, mStrBuilder.ToString());
            }
        }
    }
    // 得到输入框文字中类似/:32格式和预设短语的表情数
    public int GetPhraseExpressionsNum(string words)
    {
        if (mFaceIconList == null || string.IsNullOrEmpty(words))
        {
            return 0;
        }

        int num = 0;
        for (int i = 0; i < mFaceIconList.Count; i++)
        {
            if (mFaceIconList[i] == null)
                continue;

            // 先检测是否存在短语
            if (!string.IsNullOrEmpty(mFaceIconList[i].mPhrases))
            {
                // Each pass swaps one occurrence, so every occurrence is counted. Swapping in
                // "*" keeps later, shorter phrases from matching inside text already counted.
                while (words.Contains(mFaceIconList[i].mPhrases))
                {
                    int tmpIndex = words.IndexOf(mFaceIconList[i].mPhrases);
                    words = words.Remove(tmpIndex, mFaceIconList[i].mPhrases.Length).Insert(tmpIndex, "*");
                    ++num;
                }
            }
        }

        return num;
    }

    // 将输入框的文字转换为表情
    public void HornPhraseExpressions(ref string words)
    {
        if (mFaceIconList == null || string.IsNullOrEmpty(words))
        {
            return;
        }

        for (int i = 0; i < mFaceIconList.Count; i++)
        {
            if (mFaceIconList[i] == null)
                continue;
            if (mFaceIconList[i] == null)
                continue;
            if (!string.IsNullOrEmpty(mFaceIconList[i].mPhrases) && words.Contains(mFaceIconList[i].mPhrases))
            {
                mStrBuilder.Remove(0, mStrBuilder.Length);

                // Same as PhraseExpressions, except every icon is sized by HornFaceWidth and
                // HornFaceLength from xyjClient.Setting instead of its own mWidth and mHeight.
                mStrBuilder.AppendFormat("[I=1,{0},{1}]#{2}:{3}[/I]",
                              xyjClient.Setting.HornFaceWidth, xyjClient.Setting.HornFaceLength, mFaceIconList[i].mAtlas, mFaceIconList[i].mIcon);
                words = words.Replace(mFaceIconList[i].mPhrases, mStrBuilder.ToString());
            }
        }
    }

    // 教表情转化成文本
    public void StringExpressions(ref string words)
    {
        if (mFaceIconList == null || string.IsNullOrEmpty(words))
        {
            return;
        }

        string tmpString = string.Empty;
        for (int i = 0; i < mFaceIconList.Count; i++)
        {
            if (mFaceIconList[i] == null)
                continue;

            if (!string.IsNullOrEmpty(mFaceIconList[i].mPhrases))
            {
                // This rebuilds exactly the markup PhraseExpressions produces and swaps it back to
                // the phrase. Markup with any other size is left as it is, including
                // HornPhraseExpressions output whose horn size differs from the icon's.
                tmpString = string.Format("[I=1,{0},{1}]#{2}:{3}[/I]",
                              mFaceIconList[i].mWidth, mFaceIconList[i].mHeight, mFaceIconList[i].mAtlas, mFaceIconList[i].mIcon);
                if (words.Contains(tmpString))
                {
                    words = words.Replace(tmpString, mFaceIconList[i].mPhrases);
                }
            }
        }
    }

    // 英雄榜传上来的信息可能会有重复的表情id
    public int GetExpressionCount(string words)
    {
        if (mFaceIconList == null || string.IsNullOrEmpty(words))
        {
            return 0;
        }

        int num = 0;
        for (int i = 0; i < mFaceIconList.Count; i++)
        {
            if (mFaceIconList[i] == null)
                continue;
            if (mFaceIconList[i] == null)
                continue;
            // Unlike GetPhraseExpressionsNum, each phrase is counted on the unchanged text, so a
            // phrase inside another is counted again. For example, "/:12" with phrases "/:1" and
            // "/:12" gives 2.
            if (!string.IsNullOrEmpty(mFaceIconList[i].mPhrases) && words.Contains(mFaceIconList[i].mPhrases))
            {
                int tmpNumber = 0;
                GetSameStringCount(words, mFaceIconList[i].mPhrases, 0, ref tmpNumber);
                num += tmpNumber;
            }
        }
        return num;
    }

    /// <summary>
    /// Adds one to count for each match at or after index, recursing once per match. After a match,
    /// the search resumes 3 characters later whatever findStr's length, and Math.Min keeps the
    /// start within words.Length. Trace for "/:1/:1": matches at 0 and 3, then the search from 6
    /// returns -1, so count is 2.
    /// </summary>
    private void GetSameStringCount(string words, string findStr, int index, ref int count)
    {
        if (string.IsNullOrEmpty(words) || string.IsNullOrEmpty(findStr))
        {
            return;
        }

        index = words.IndexOf(findStr, index);
        if (index == -1)
        {
            return;
        }
        index = Math.Min(index + 3, words.Length);
        count = count + 1; 
        GetSameStringCount(words, findStr, index, ref count);
    }
}
