using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using UnityEngine;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// LitJson reads a number beyond int as long and cannot put a long into a ulong field (ids and
    /// packed visual properties are ulong); the login JSON types add that importer before their
    /// first value is read.
    /// </summary>
    internal static class LoginJson
    {
        private static bool sRegistered;

        internal static void RegisterImporters()
        {
            if (sRegistered)
                return;
            sRegistered = true;
            LitJson.JsonMapper.RegisterImporter<long, ulong>(v => (ulong)v);
        }
    }

    /// <summary>
    /// The login server's answer to a login (JSON). ret_code 1 is success; ctl_code is an
    /// ELoginControlCode; events carries the account name and its password hash after an SDK login.
    /// </summary>
    public class LoginResponse
    {
        static LoginResponse()
        {
            LoginJson.RegisterImporters();
        }

        public int ret_code;
        public ulong ctl_code;
        public ulong user_id;
        public string token = string.Empty;
        public uint best_camp;
        public List<LoginCharSummary> char_summary;
        public List<string> events;
    }

    /// <summary>
    /// The "my servers" answer: RoleInfo is itself a JSON list of MyServerInfo.
    /// </summary>
    public class MyServerResponse
    {
        public string RoleInfo = string.Empty;
    }

    /// <summary>
    /// A quick-login passport the login server generated. IsSuccess 0 is a failure.
    /// </summary>
    public class CGeneratePassportResult
    {
        public int IsSuccess;
        public string UserName = string.Empty;
        public string Password = string.Empty;
    }

    /// <summary>
    /// An account to log in with. A local account holds the password as typed (login hashes it); an
    /// account from the device's store holds it hashed already.
    /// </summary>
    public class AccountInfo
    {
        private string mAccount;
        private string mPwd;
        private bool mIsLocal;

        public AccountInfo(string account, string pwd, bool isLocal)
        {
            mAccount = account ?? string.Empty;
            mPwd = pwd ?? string.Empty;
            mIsLocal = isLocal;
        }

        public string GetAccount()
        {
            return mAccount;
        }

        public string GetPwd()
        {
            return mPwd;
        }

        /// <summary>
        /// The password as it is kept in PlayerPrefs.
        /// </summary>
        public string GetEncryptPwd()
        {
            return DES.EncryptDES(mPwd);
        }

        public bool IsLocal()
        {
            return mIsLocal;
        }
    }

    /// <summary>
    /// The accounts used on this device (a PBDevicePrivateInfo kept in PlayerPrefs as base64
    /// protobuf; the private cloud uploads it).
    /// </summary>
    public class AccountPrefs
    {
        public const string PrefsKey = "T3SS.ACCOUNTS";

        private PBDevicePrivateInfo mData = new PBDevicePrivateInfo();

        /// <summary>
        /// Reads the stored accounts; a missing or unreadable entry leaves none.
        /// </summary>
        public void Load()
        {
            mData = new PBDevicePrivateInfo();
            if (!PlayerPrefs.HasKey(PrefsKey))
                return;
            try
            {
                byte[] bytes = Convert.FromBase64String(PlayerPrefs.GetString(PrefsKey));
                using (MemoryStream mem = new MemoryStream(bytes))
                {
                    PBDevicePrivateInfo data = Serializer.Deserialize<PBDevicePrivateInfo>(mem);
                    if (data != null)
                        mData = data;
                }
            }
            catch (Exception)
            {
                mData = new PBDevicePrivateInfo();
            }
        }

        /// <summary>
        /// Forgets every account, here and in PlayerPrefs.
        /// </summary>
        public void ClearAccount()
        {
            mData.accounts.Clear();
            PlayerPrefs.DeleteKey(PrefsKey);
            PlayerPrefs.Save();
        }

        public int GetAccountCount()
        {
            return mData.accounts.Count;
        }

        /// <summary>
        /// The stored account of that name (its password hashed); null when there is none.
        /// </summary>
        public AccountInfo GetAccountInfo(string account)
        {
            if (string.IsNullOrEmpty(account))
                return null;
            foreach (PBPriAccount a in mData.accounts)
            {
                if (a != null && a.user_name == account)
                    return new AccountInfo(a.user_name, a.user_pwd, false);
            }
            return null;
        }

        public PBDevicePrivateInfo GetPrivateData()
        {
            return mData;
        }

        /// <summary>
        /// Takes in the accounts the private cloud sent back: those not stored here are added,
        /// and the whole set is written to PlayerPrefs.
        /// </summary>
        public void OnDownLoadPrivateData(PBDevicePrivateInfo data)
        {
            if (data == null)
                return;
            foreach (PBPriAccount a in data.accounts)
            {
                if (a != null && GetAccountInfo(a.user_name) == null)
                    mData.accounts.Add(a);
            }
            using (MemoryStream mem = new MemoryStream())
            {
                Serializer.Serialize(mem, mData);
                PlayerPrefs.SetString(PrefsKey, Convert.ToBase64String(mem.ToArray()));
            }
            PlayerPrefs.Save();
        }
    }
}
