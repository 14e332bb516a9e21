/*
 * Plain configuration holders for the client: server-list grouping and URLs, resource and app
 * version numbers, per-channel switches, charge items, login and scene placement, device limits,
 * static assets and QR layout. Most types are field bags with defaults and no behaviour of their
 * own, and their values come from whatever fills them. Only two members hold logic. ResVersion
 * packs its four parts into one integer and reads the app version from PlatformSysInfo.
 * StaticConfigSetting.IsPlayGameAnim picks a per-channel animation flag by matching the current
 * channel ID.
 */
using System;
using System.Collections.Generic;

namespace FenteDex{

	/// <summary>
	/// Grouping options for the server list: groups of 30 and pages of 15 shards by default, with
	/// both sort flags on.
	/// </summary>
	public class SrvGroupSetting
	{
		public int GroupLength = 30;
		public int PageShards = 15;
		public bool GroupSortDegressive= true;
		public bool ShardSortDegressive = true;
		public int nMaxOldSrd = 1000;
	}

	/// <summary>
	/// Both endpoints have no default and stay null until filled.
	/// </summary>
	public class SrvListSetting{
		public string SrvListUrl;
		public string UpdateControlUrl;
	}

    /// <summary>
    /// Four-part resource version plus read-through access to the installed app version.
    /// </summary>
    public class ResVersion
    {
        public int Major = 1;
        public int Minor = 0;
        public int Binary = 0;
        public int Resource = 0;
		public string Release = string.Empty;

        public int ResVersionInt{
            get{
                return Major * 10000000 + Minor * 100000 + Binary * 1000 + Resource;
            }
        }
		
		public string ResVersionTxt {
			get{
                return string.Format("{0}.{1}.{2}.{3}", Major, Minor, Binary, Resource );
			}
		}

        /// <summary>
        /// Not stored: each read asks PlatformSysInfo again, so it is independent of Major through
        /// Resource.
        /// </summary>
        public int AppVersionInt{
            get{
                return PlatformSysInfo.GetBundleVersionToInt();
            }
        }

		public string AppVersionTxt {
			get{
                return PlatformSysInfo.GetBundleVersion();
			}
		}


    }

    /// <summary>
    /// Per-channel identity and feature switches. IsPlayGameAnim compares GameAnimOpen entries
    /// against the CHID read through global::xyjClient.mADIDConfg.
    /// </summary>
    public class ADIDConfg
    {
        public string ADID = string.Empty;
        public string CHID = string.Empty;
        public string GameID = string.Empty;
        public string ProductList = string.Empty;
        public bool LKUser = true;
        public bool PayFromLK = true;
        public bool ShowExitMsg = true;
        public bool ShowUserCenter = false;       // 允许按键调出菜单
        public bool ShowChangeAccount = false;    // 允许切换账号退出
        public bool ShowChargeUI = false;           //是否显示充值界面
        public bool ShowLoading = false;          //显示假loading
        public string NotifyURL = string.Empty;
        public string Lang = "zh-CN";
        public string WXAppId = string.Empty;
        public string BBS = string.Empty;
        public string FBURL = string.Empty;
        public string WeixinCode = string.Empty;
        public string QQGroup = string.Empty;
        public string ShowPop = string.Empty;
        public bool IsGM = false;

		public bool VoiceChat = true;

        //崩溃眼ID
        public string CrasheyeKey = "YOUR_CRASHEYE_APP_KEY";

        //公测服服主城市
        public int GameOnwer = 146;

        public bool CartoonLoading = false;   // 加载进度条模式
    }

    /// <summary>
    /// One purchasable item: name and codes have defaults, while prices, counts, Id and ChargeBuy
    /// stay zero or null until filled.
    /// </summary>
    public class ChargeInfo
    {
        public string Name = "元宝";
        public string Code = "555";
        public string BICode = "WoWMLYB";
        public string Feename = "WoWM元宝";
        public string Info;
        public string PriceInfo = "";
        public int BlueDiamond;
        public int RMB;
        public string TitleInfo = "";
        public string ChargeDesc;
        public string DouDou;
        public string SheetName;
        public int Number;
        public int Tag;
        public string AttachCode;
        public uint Id;
        public string IconName;
        public ZentaRix.PBChargeBuy ChargeBuy;
    }

    public class TWChargeInfo
    {
        public string productName;
        public string productDes;
    }

    /// <summary>
    /// Wraps the per-channel DiffControl entries in one list, which itself starts null.
    /// </summary>
    public class DiffControlList
    {
        public List<DiffControl> mDiffControllList;
    }

	/// <summary>
	/// Feature switches for one channel, keyed by CHID. Every flag is false unless set.
	/// </summary>
	public class DiffControl
	{
		public string CHID;
		public bool Cancellation;
		public bool Share;
		public bool Task;
		public bool Give;
		public bool Invitation;
		public bool Member;
		public bool Friend;
		public bool ExemptionClause;
		public bool Loading;
		public bool GM;
		public bool MallTab;
		public bool LoginAccount;
		public bool UnRegist;
		public bool Recharge;
		public bool NewServerSevenDay;
        public bool ChatVoice = false;  //防止域名被墙使用
        public bool Community = false;
        public bool ShareBattle =false ;
	}


    /// <summary>
    /// mShareCfg starts null until filled.
    /// </summary>
    public class PlatFormCfg
    {
        public ShareCfg mShareCfg;

        public class ShareCfg
        {
            public string Url = string.Empty;
            public string Title = string.Empty;
            public string Desc = string.Empty;
            public string Icon = string.Empty;
            public string WxAppId = string.Empty;
        }

        public class ContactCfg
        {
            public string Weixin = string.Empty;
            public string QQGroup = string.Empty;
            public string BBS = string.Empty;
            public string TWBH = string.Empty;
            public string FBURL = string.Empty;
        }
    }

    public class AvatarSetting
    {
        public int CommonStateId = 0;
    }

    /// <summary>
    /// Pairs an archive path with the path it is extracted to. Both paths start empty.
    /// </summary>
    public class ZipFileInfo
    {
        public int ZipFileType = 9;
        public string ZipFile = String.Empty;
        public string UnZipFile = String.Empty;
    }

    /// <summary>
    /// Static per-build assets, download limits and update flags, plus per-channel overrides in
    /// UpdateTex and GameAnimOpen.
    /// </summary>
    public class StaticConfigSetting
    {
        public uint DonwLoadCudeOn = 0;
        public int MaxDownloadCount = 1;	
        public string InstallBack = String.Empty;
        public string LoadingBack = String.Empty;
        public string InstallLogoSpName = String.Empty;
        public string InstallLogoAtlas = String.Empty;
        public string DungeonBack = string.Empty;
        public string AraneBack = string.Empty;
        public string ClimbBack = string.Empty;
        public string FieldBack = string.Empty;
        public string TeamBack = string.Empty;
        public string WPLogo = string.Empty;
        public string AndroidLogo = string.Empty;
        public string IosLogo = string.Empty;
		public string Client = string.Empty;
		public string Resource = string.Empty;
        public bool MustUpdate = true;
        public bool UseUM = true;
        public List<ZipFileInfo> mZipFileList;

        //更换资源要加入解AB
        public string UnZipFolder = String.Empty;
        //各渠道是否播放动画
        public bool PlayGameAnim = true;


        /// <summary>
        /// Returns the per-channel answer to whether the game animation plays. A null GameAnimOpen
        /// falls back to PlayGameAnim. Otherwise null entries are skipped, and the first entry
        /// whose CHID equals the current channel's CHID decides, so later duplicates are ignored.
        /// With no match, PlayGameAnim is returned as well. Any non-null entry requires
        /// global::xyjClient.mADIDConfg to be set, since it is read on each comparison.
        /// </summary>
        public bool IsPlayGameAnim
        {
            get
            {
                if(GameAnimOpen == null)
                { 
                    return PlayGameAnim;
                }
                for(int i = 0; i < GameAnimOpen.Count; i++)
                {
                    if(GameAnimOpen[i] == null)
                    {
                        continue;
                    }
                    if( global::xyjClient.mADIDConfg.CHID == GameAnimOpen[i].CHID )
                    {
                        return GameAnimOpen[i].IsPlaying;
                    }
                }
                return PlayGameAnim;
            }
        }

        public List<UpdateLoadingChannel> UpdateTex;

        public List<GameAnimChannel> GameAnimOpen;
    }

    public class ObjState
    {
        public string ObjName = String.Empty;
        public bool IsActive = true;
    }

    public class PlayerSize
    {
        public string Size = String.Empty;
    }

    /// <summary>
    /// Camera and player placement for the login, create and select scenes, with each position and
    /// rotation kept as three separate axis floats.
    /// </summary>
    public class LoginSceneSetting
    {
        public LoginSceneInfo LoginScene;
        public LoginSceneInfo CreateScene;
        public LoginSceneInfo SelectScene;

        public class LoginSceneInfo
        {
            public bool SceneEnable;
            public string SceneName;
            public float CamPosX;
            public float CamPosY;
            public float CamPosZ;
            public float CamRotX;
            public float CamRotY;
            public float CamRotZ;
            public float PlayerPosX;
            public float PlayerPosY;
            public float PlayerPosZ;
            public float PlayerRotX;
            public float PlayerRotY;
            public float PlayerRotZ;
            public List<ObjState> ObjStates;

            public List<PlayerSize> PlayerSizeList;
        }

    }

    /// <summary>
    /// An OS version and memory threshold, plus lists of banned OS versions and device models. By
    /// default Memory is 0 and the lists are null.
    /// </summary>
    public class DeviceLimitSetting
    {
        public string OSVersion;
        public int Memory = 0;
        
        public List<string> BanOSVersion;
        public List<string> BanDeviceModel;
    }


    public class LoginConfig
    {
        public string LoginURL = string.Empty;
        public string RegisterURL = string.Empty;
        public string QuickRegisterURL = string.Empty;
        public string AnnouceURL = string.Empty;
        public string UpdateLogURL = string.Empty;
        public string LoginNoticeURL = string.Empty;
        public string VipNoticeURL = string.Empty;
        public string LoginTipsURL = string.Empty;
        public string MyServerURL = string.Empty;

        /// <summary>
        /// Each of these holds a {0} placeholder sitting where the host goes. It has to be filled,
        /// e.g. with string.Format, before the string is a usable address.
        /// </summary>
        public string CreateCharURL = "http://{0}/login/create_role.php";
        public string DeleteCharURL = "http://{0}/login/delete_role.php";
        public string CancelDeleteCharURL = "http://{0}/login/create_role.php";
        public string EnterGameURL = "http://{0}/login/join_shard.php";
        public string RandomNameURL = "http://{0}/login/random_name.php";
    }

	public class CommonLogicConfig
	{
		public int ChangeJobItemCount;
		public int GoldenBagRequireItemCount;
		public string ChangeJobItemSheetID = string.Empty;
		public string GoldenBagItemSheetID = string.Empty;
	}

    /// <summary>
    /// Scan-login settings: a data URL, a login and a pay rectangle given as values below 1, and an
    /// image size.
    /// </summary>
    public class QrCodeConf
    {
        public string QRCodeDataUrl = "http://scan-login.example:8802/";
        /// <summary>
        /// Each rectangle leaves equal margins on both sides: 0.1 + 0.8 + 0.1 = 1 here, and 0.07 +
        /// 0.86 + 0.07 = 1 for pay.
        /// </summary>
        public float Loginleft = 0.1f, Logintop = 0.1f, Loginwidth = 0.8f, Loginheight = 0.8f;
        public float Payleft = 0.07f, Paytop = 0.07f, Paywidth = 0.86f, Payheight = 0.86f;
        public int Imgwidth = 512, Imgheight = 512;
    }
}
