/*
 * Moves per-device private data between the client and a cloud service over HTTP, and looks up the
 * account names tied to this device. Uploads and the protobuf download send a form whose md5sum
 * field hashes the game id and device key held in m_GameId and m_UDId, so downloadPrivateData
 * changes what every later upload signs. The protobuf download goes to AccountPrefs. The JSON
 * download is parsed into CDownloadPrivateDataEx, turned into an account list by LoadPBDeviceInfo
 * and passed to CRoleStatOnGW. GetSystemInfoPB snapshots Unity's SystemInfo for the uploads.
 */
namespace FenteDex
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using System.Text;
    using UnityEngine;
    using LitJson;

    using ZentaRix;
    using ProtoBuf;
    using System.Security.Permissions;
    using Common;
    using Assets.Scripts.Logic.Utility;

    /// <summary>
    /// Receives the JSON reply of the lookup-by-MAC call; LitJson fills the public result_code and
    /// passport fields by name.
    /// </summary>
    class CDownloadPrivateDataEx
    {
        /// <summary>
        /// Rebuilds pbData.accounts from the comma-separated passport list: returns 2 if the list
        /// object is missing, otherwise clears it and returns 1, even when nothing was added.
        /// </summary>
        public int LoadPBDeviceInfo(ref PBDevicePrivateInfo pbData)
        {
            // A null argument is replaced through ref, so the caller gets the new object.
            if (pbData == null)
            {
                pbData = new PBDevicePrivateInfo();
            }

            if (null == pbData.accounts)
            {
                return 2;  //提示查看方法失败
            }

            // Clearing first means a reused pbData never keeps accounts from an earlier call.
            pbData.accounts.Clear();

            // Null here (failed result or no passports) gives a count of zero, so the method still
            // returns 1 with an empty list.
            string[] passport = GetPassports();
            int passportCnt = 0;
            if (passport != null)
                passportCnt = passport.Length;
            for (int i = 0; i < passportCnt; i++)
            {
                string user_name = passport[i];

                // Empty pieces from consecutive commas are skipped; for "a, b,,c" this yields the
                // names a, b and c, the space before b being trimmed below.
                if (string.IsNullOrEmpty(user_name))
                {
                    continue;
                }

                PBPriAccount pbPrivateAccount = new PBPriAccount();
                // A piece of spaces only is not empty, so it still adds an account whose name
                // trims to an empty string.
                pbPrivateAccount.user_name = user_name.Trim();
                pbData.accounts.Add(pbPrivateAccount);
            }

            return 1;  //获取列表成功，可以直接提示信息给玩家
        }

        /// <summary>
        /// Returns null unless result_code is exactly "1" and passport is non-empty; otherwise
        /// returns the raw comma-split pieces, untrimmed.
        /// </summary>
        public string[] GetPassports()
        {
            if (result_code != "1")
            {
                return null;
            }
            if (string.IsNullOrEmpty(passport))
            {
                return null;
            }

            string[] passports = passport.Split(',');
            return passports;
        }

        public void Clear()
        {
            result_code = string.Empty;
            passport = string.Empty;
        }

        public  string result_code = string.Empty;

        //包含多个登录账号，每个账号之间用逗号分开 
        public  string passport = string.Empty;

    }

    /// <summary>
    /// Plain data holder with a status code, a list of per-gateway entries and a message; no logic.
    /// </summary>
    class CDownloadGWData
    {
        public class CGWData
        {
            public uint gateway_id;

            public string max_role_name = string.Empty;

            public int max_role_level;

            public int role_count;
        }

        public int code;
        public List<CGWData> data;
        public string msg = string.Empty;
    }

    public class PrivateCloudManager : Singleton<PrivateCloudManager>
    {
        /// <summary>
        /// Selects which URL template GetFormat8864WebURL returns.
        /// </summary>
        public enum T8864WebAPI
        {
            enNone = 0,
            enGetInfoByMac,
            enGetGWByUserName
        };

        /// <summary>
        /// Filled in order with the cloud address, game id and device key.
        /// </summary>
        public const string CLOUD_DATA_UPLOAD_URL = "{0}/cloud/upload_pri.php?gameid={1}&udid={2}";

        public const string CLOUD_DATA_DOWNLOAD_URL = "{0}/cloud/download_pri.php?gameid={1}&udid={2}";

        /// <summary>
        /// Fallback timeout used whenever the net config is missing.
        /// </summary>
        public const int HTTP_REQUEST_TIME_OUT = 10000;

        public const string CLOUD_DATA_CHECK_SUM = "<CHECKSUM_SALT>";

        /// <summary>
        /// Set when the singleton is built and overwritten by downloadPrivateData; it feeds both
        /// the URL and the checksum.
        /// </summary>
        private string m_GameId = PlatformManger.instance.TrueGameId;

        private string m_UDId = SystemInfo.deviceUniqueIdentifier;

        /// <summary>
        /// Returns a URL template, not a finished URL: the API part keeps its placeholders because
        /// it is a format argument and not the format string, so host "H" gives
        /// "H/getInfoByMac?mac={0}". Returns empty when Setting is null or for enNone.
        /// </summary>
        public string GetFormat8864WebURL(T8864WebAPI tAPI)
        {
            if (xyjClient.Setting == null)
                return string.Empty;
            string weburl = string.Empty;
            switch (tAPI)
            {
                case T8864WebAPI.enGetInfoByMac:
                    {
                        string webHost = xyjClient.Setting.Web8864APIHost;
                        string api = "getInfoByMac?mac={0}";
                        weburl = string.Format("{0}/{1}", webHost, api);
                        break;
                    }
                case T8864WebAPI.enGetGWByUserName:
                    // This template needs three values (game id, user name, sign) in a later
                    // string.Format.
                    string webUninHost = xyjClient.Setting.Web8864UninAPIHost;
                    string gw_api = "getRoleStatOnGateway.php?game_id={0}&user_name={1}&sign={2}";
                    weburl = string.Format("{0}/{1}", webUninHost, gw_api);
                    break;
                default:
                    weburl = string.Empty;
                    break;
            }
            return weburl;

        }

        /// <summary>
        /// Sends only the checksum and the serialized system info; the request result goes to
        /// OnUploadPrivateData.
        /// </summary>
        public void uploadPrivateData(PBDevicePrivateInfo priData, bool withSystemInfo = false)
        {
            WWWForm form = GetSecurityForm();
            MemoryStream mem = new MemoryStream();
            Serializer.Serialize<PBClientSystemInfo>(mem, GetSystemInfoPB());
            // Builds a second snapshot just for the log; the bytes sent come from the first.
            Debug.Log(GenericXmlSerializer.WriteToXmlString(GetSystemInfoPB()));
            form.AddBinaryData("system_info", mem.ToArray());
            mem.Close();
            string url = string.Format(CLOUD_DATA_UPLOAD_URL, Singleton<ServiceManager>.GetInstance().GetCouldDataAddr(), m_GameId, m_UDId);
            int timeOut = xyjClient.Setting.NetConfig != null ? xyjClient.Setting.NetConfig.HttpCheckTimeout : HTTP_REQUEST_TIME_OUT;
            HttpAccessorManager.GetInstance().StartRequestGet(url, new HttpAccessor.ResponseDelegate(OnUploadPrivateData), timeOut, false, form);
        }

        /// <summary>
        /// Sends both the device private data and the system info in one form, and returns without
        /// sending if no private data is loaded.
        /// </summary>
        public void UploadDevicePrivateDataTest()
        {
            WWWForm form = GetSecurityForm();
            MemoryStream mem = new MemoryStream();

            PBDevicePrivateInfo pbData = null;
            if (Singleton<LoginManager>.GetInstance().GetAccountPrefs() != null) {
                pbData = Singleton<LoginManager>.GetInstance().GetAccountPrefs().GetPrivateData();
            }

            if (null == pbData) {
                return;
            }

            Serializer.Serialize<PBDevicePrivateInfo>(mem, pbData);
            form.AddBinaryData("device_private", mem.ToArray());


            // The stream is emptied before reuse so system_info does not carry the device_private
            // bytes in front of it.
            mem.Seek(0, SeekOrigin.Begin);
            mem.SetLength(0);
            Serializer.Serialize<PBClientSystemInfo>(mem, GetSystemInfoPB());
            form.AddBinaryData("system_info", mem.ToArray());

            string url = string.Format(CLOUD_DATA_UPLOAD_URL, Singleton<ServiceManager>.GetInstance().GetCouldDataAddr(), m_GameId, m_UDId);

            WWW www = new WWW(url, form);
            // Spins on the calling thread until the request finishes; in Unity that is usually the
            // main thread, so the frame stalls for the whole request.
            while (!www.isDone) { }

            mem.Seek(0, SeekOrigin.Begin);
            mem.SetLength(0);
            mem.Read(www.bytes, 0, www.bytes.Length);
            mem.Close();

        }

        /// <summary>
        /// The checksum is the lower-case hex MD5 of game id, salt and device key joined in that
        /// order; BitConverter gives "AB-CD-…", which becomes a 32-character string once lowered
        /// and the dashes are removed.
        /// </summary>
        private WWWForm GetSecurityForm()
        {
            string checksum = m_GameId + PrivateCloudManager.CLOUD_DATA_CHECK_SUM + m_UDId;
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] p = md5.ComputeHash(Encoding.UTF8.GetBytes(checksum));
            string md5Check = BitConverter.ToString(p).ToLower().Replace("-", string.Empty);

            WWWForm form = new WWWForm();
            form.AddField("md5sum", md5Check);

            return form;
        }

        public void OnUploadPrivateData(string response)
        {
        }

        /// <summary>
        /// Code 1 means the request succeeded; any other code or a missing loader drops the reply
        /// silently.
        /// </summary>
        public void OnDownloadPrivateData(int code, WWW wwwLoader)
        {
            if (1 != code || null == wwwLoader)
            {
                return;
            }

            MemoryStream mem = new MemoryStream(wwwLoader.bytes);
            PBDevicePrivateInfo pbData = null;
            try
            {
                // A body that is not a valid PBDevicePrivateInfo is logged and ignored, so
                // AccountPrefs is never told.
                pbData = Serializer.Deserialize<PBDevicePrivateInfo>(mem);
                mem.Close();
            }
            catch (Exception e)
            {
                DebugLog.LogException(e.Message);
                mem.Close();
                return;
            }

            AccountPrefs accPrefs = Singleton<LoginManager>.GetInstance().GetAccountPrefs();
            if (null != accPrefs)
            {
                accPrefs.OnDownLoadPrivateData(pbData);
            }
        }

        /// <summary>
        /// The fields are overwritten before GetSecurityForm so the checksum matches the id and key
        /// in this URL, and later uploads keep using them.
        /// </summary>
        public void downloadPrivateData(uint game_id, string key)
        {
            m_GameId = game_id.ToString();
            m_UDId = key;

            WWWForm form = GetSecurityForm();
            string url = string.Format(CLOUD_DATA_DOWNLOAD_URL, Singleton<ServiceManager>.GetInstance().GetCouldDataAddr(), game_id, key);
            int timeOut = xyjClient.Setting.NetConfig != null ? xyjClient.Setting.NetConfig.HttpCheckTimeout : HTTP_REQUEST_TIME_OUT;
            HttpAccessorManager.GetInstance().StartRequestGetEx(url, new HttpAccessor.ResponseDelegateEx(OnDownloadPrivateData), timeOut, false, form);
        }

        /// <summary>
        /// Handles the lookup-by-MAC reply: logs and stops on a non-1 code, a null loader, empty
        /// text or JSON that fails to map.
        /// </summary>
        private void OnDownloadPriveteDataEx(int code, WWW wwwLoader)
        {
            if (1 != code)
            {
                DebugLog.LogException("DownLoad Data Error Code:" + code);
                Debug.Log(string.Format("Time:{0},DownLoad Data Error Code:{1}", ClientTime.GetSecondsSince1970().ToString(), code));
                return;
            }

            if (null == wwwLoader)
            {
                DebugLog.LogException("Download Date, www is NULL");
                return;
            }

            string strJson = wwwLoader.text;
            Debug.Log(string.Format("Time:{0},OnDownloadPriveteDataEx text:{1}", ClientTime.GetSecondsSince1970().ToString(), strJson));
            if (string.IsNullOrEmpty(strJson))
            {
                return;
            }

            CDownloadPrivateDataEx downDataEx = null;
            try
            {
                downDataEx = JsonMapper.ToObject<CDownloadPrivateDataEx>(strJson);
            }
            catch (Exception e)
            {
                DebugLog.LogException(e.Message);
                return;
            }

            if (null == downDataEx)
            {
                DebugLog.LogException("downDataEx is NULL");
                return;
            }

            PBDevicePrivateInfo pbData = new PBDevicePrivateInfo();
            // The return value is not read, so pbData is passed on whether the account list was
            // filled (1) or missing (2).
            downDataEx.LoadPBDeviceInfo(ref pbData);

            Singleton<CRoleStatOnGW>.GetInstance().StartGetRoleStateOnGW(pbData);
        }

        /// <summary>
        /// Fills the lookup template with strKey as the mac value and sends it with no form, so no
        /// checksum goes with this request; errors while building or starting it are only logged.
        /// </summary>
        public void DownloadPrivateDataEx(string strKey)
        {
            string weburl = GetFormat8864WebURL(T8864WebAPI.enGetInfoByMac);
            if (string.IsNullOrEmpty(weburl))
                return;
            try
            {
                string getInfoUrl = string.Format(weburl, strKey);
                Debug.Log(string.Format("Time:{0},DownloadPrivateDataEx Url:{1}", ClientTime.GetSecondsSince1970().ToString(), getInfoUrl));

                int timeOut = xyjClient.Setting.NetConfig != null ? xyjClient.Setting.NetConfig.HttpCheckTimeout : HTTP_REQUEST_TIME_OUT;
                HttpAccessorManager.GetInstance().StartRequestGetEx(getInfoUrl, new HttpAccessor.ResponseDelegateEx(OnDownloadPriveteDataEx), timeOut, false, null);

            }
            catch (System.Exception e)
            {
                DebugLog.LogException(e.Message);
            }
        }

        /// <summary>
        /// Copies Unity's SystemInfo into the protobuf, casting enums and other numeric values to
        /// int; each call reads the values again.
        /// </summary>
        public PBClientSystemInfo GetSystemInfoPB()
        {
            PBClientSystemInfo systemPb = new PBClientSystemInfo() {
                device_model = SystemInfo.deviceModel,
                device_name = SystemInfo.deviceName,
                device_type = (int)SystemInfo.deviceType,
                device_unique_identifier = SystemInfo.deviceUniqueIdentifier,
                graphics_device_id = (int)SystemInfo.graphicsDeviceID,
                graphics_device_name = SystemInfo.graphicsDeviceName,
                graphics_device_vendor = SystemInfo.graphicsDeviceVendor,
                graphics_device_vendor_id = (int)SystemInfo.graphicsDeviceVendorID,
                graphics_device_version = SystemInfo.graphicsDeviceVersion,
                graphics_memory_size = (int)SystemInfo.graphicsMemorySize,
                graphics_pixel_fillrate = (int)SystemInfo.graphicsPixelFillrate,
                graphics_shader_level = (int)SystemInfo.graphicsShaderLevel,
                max_texture_size = (int)SystemInfo.maxTextureSize,
                npot_support = (int)SystemInfo.npotSupport,
                operating_system = SystemInfo.operatingSystem,
                processor_count = (int)SystemInfo.processorCount,
                processor_type = SystemInfo.processorType,
                supported_render_target_count = (int)SystemInfo.supportedRenderTargetCount,
                supports_3d_textures = SystemInfo.supports3DTextures,
                supports_accelerometer = SystemInfo.supportsAccelerometer,
                supports_compute_shaders = SystemInfo.supportsComputeShaders,
                supports_gyroscope = SystemInfo.supportsGyroscope,
                supports_image_effects = SystemInfo.supportsImageEffects,
                supports_instancing = SystemInfo.supportsInstancing,
                supports_location_service = SystemInfo.supportsLocationService,
                supports_render_textures = SystemInfo.supportsRenderTextures,
                supports_render_to_cubemap = SystemInfo.supportsRenderToCubemap,
                supports_shadows = SystemInfo.supportsShadows,
                supports_stencil = SystemInfo.supportsStencil,
                supports_vertex_programs = SystemInfo.supportsVertexPrograms,
                supports_vibration = SystemInfo.supportsVibration,
                system_memory_size = SystemInfo.systemMemorySize
            };

            return systemPb;
        }
    }
}
