/*
 * Holds per-channel URL settings loaded from XML configuration. Init registers LoadUserComment
 * with ConfigLoaderManager; when the loader supplies the text, it is deserialised into
 * mUserComment and VoiceManager refreshes its voice settings. GetUrl picks the entry whose CHID
 * matches xyjClient.mADIDConfg.CHID, falling back to an entry with CHID "default". It returns the
 * field for the requested ConfigType, or an empty string whenever anything is missing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using DataTable;
using FenteDex;
using Common;

public class UserCommentManger : Singleton<UserCommentManger>
{
    /// <summary>
    /// Every field starts as an empty string, so an entry that never receives a value yields ""
    /// from GetUrl rather than null.
    /// </summary>
    public class CommentCfg
    {
        public string CHID = String.Empty;
        public string Url = String.Empty;

        public string GMUrl = String.Empty;

        public string PayUrl = String.Empty;

        public string InviteUrl = String.Empty;

        public string ActivationCodeUrl = String.Empty;

        public string VoiceUploadUrl = String.Empty;

        public string VoiceDownloadUrl = String.Empty;
        public string SDKUrl = String.Empty;

        public string FBInviteNumUrl = String.Empty;

        public string QRCodeUrl = string.Empty;
    }

    public class UserComment
    {
        public List<CommentCfg> UserCommentList;
    }

    /// <summary>
    /// 配置类型
    /// </summary>
    public enum ConfigType
    {
        /// <summary>
        /// GetUrl has no case for Default, so asking for it always returns an empty string.
        /// </summary>
        Default,       //默认
        GMURL,         //GM地址
        PayURL,        //pay地址
        InviteURL,
        ActivationCodeURL,
        VoiceUploadURL,
        SDKURl,
        VoiceDownloadURL,
        FBInviteNumURL,
        CommentURL,
        QRCodeURL,
    }

	/// <summary>
	/// Stays null until the config loader calls LoadUserComment. Until then, GetUrl returns an
	/// empty string.
	/// </summary>
	public UserComment mUserComment = null;

	public UserCommentManger()
	{
	}

	public void Init()
	{
		// 把加载配置的回调注册到加载器
		Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCUserComment, "UserComment", this.LoadUserComment);
        
    }

    /// <summary>
    /// Replaces mUserComment entirely on each load. The full XML text is logged only in debug
    /// builds.
    /// </summary>
    private void LoadUserComment(string xmlText)
    {
        mUserComment = GenericXmlSerializer.ReadFromXmlString<UserComment>(xmlText);
        if ((null != VoiceManager.instance))
        {
            VoiceManager.instance.SetVoiceCfg();
        }
        if (UnityEngine.Debug.isDebugBuild)
        {
            ClientCommon.Log("load xml file: " + xmlText);
        }
    }

    /// <summary>
    /// 获取URL
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetUrl(ConfigType type)
    {
        if (xyjClient.mADIDConfg == null)
        {
            return string.Empty;
        }

        if (string.IsNullOrEmpty(xyjClient.mADIDConfg.CHID))
        {
            return string.Empty;
        }

        if (mUserComment == null)
        {
            return string.Empty;
        }

        if (mUserComment.UserCommentList == null)
        {
            return string.Empty;
        }

        CommentCfg findCfg = null;
        // Example: with entries [default, A, B] and channel B, findCfg becomes the default entry
        // at index 0, then B at index 2, and the loop breaks. With channel C there is no match, so
        // the last "default" entry wins. An exact channel match always stops the search.
        for (int i = 0; i < mUserComment.UserCommentList.Count; i++)
        {
            CommentCfg cfg = mUserComment.UserCommentList[i];

            if (cfg == null)
            {
                continue;
            }

            if (cfg.CHID == "default")
            {
                findCfg = cfg;
            }

            if (cfg.CHID == xyjClient.mADIDConfg.CHID)
            {
                findCfg = cfg;
                break;
            }
        }

        if (findCfg != null)
        {
            switch (type)
            {
                case ConfigType.GMURL: return findCfg.GMUrl;
                case ConfigType.PayURL: return findCfg.PayUrl;
                case ConfigType.InviteURL: return findCfg.InviteUrl;
                case ConfigType.ActivationCodeURL: return findCfg.ActivationCodeUrl;
                case ConfigType.VoiceUploadURL: return findCfg.VoiceUploadUrl;
                case ConfigType.VoiceDownloadURL: return findCfg.VoiceDownloadUrl;
                case ConfigType.SDKURl: return findCfg.SDKUrl;
                case ConfigType.FBInviteNumURL: return findCfg.FBInviteNumUrl;
                case ConfigType.CommentURL: return findCfg.Url;
                case ConfigType.QRCodeURL: return findCfg.QRCodeUrl;
            }
        }
        // Also reached when no entry matches and there is no default, or when the type is Default.
        return string.Empty;
    }
}
