/*
 * Maps the CommonSetting table, one row per SettingKey, and caches all rows in a dictionary behind
 * typed properties. A shared instance is built once, on the class's first use, and its Instance
 * getter also points the AppDomain's DataDirectory at the Data folder beside the assembly. Typed
 * setters change only the cached record; nothing reaches the table until Save or Save(key) runs.
 * IsCommonDBConnected decrypts the DBProviderName value into a connection string and asks an
 * external helper whether that string is valid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

namespace selroRel.BLL
{
	/// <summary>
	/// SettingKey is not generated by the database, so Save updates first and inserts when no row
	/// matched.
	/// </summary>
	[PetaPoco.TableName("CommonSetting"), PetaPoco.PrimaryKey("SettingKey", autoIncrement=false), PetaPoco.ExplicitColumns]
	public class CommonSetting : CommonDB.Record<CommonSetting>
	{
		private System.String _settingKey;
		/// <summary>
		/// Each setter records its column name so that Update can limit the write to changed
		/// columns.
		/// </summary>
		[PetaPoco.Column]
		public System.String SettingKey 
		{
			get { return _settingKey; }
			set
			{
				_settingKey = value;
				MarkColumnModified("SettingKey");
			}
		}
		
		private System.String _description;
		[PetaPoco.Column]
		public System.String Description 
		{
			get { return _description; }
			set
			{
				_description = value;
				MarkColumnModified("Description");
			}
		}
		
		private System.String _value;
		[PetaPoco.Column]
		public System.String Value 
		{
			get { return _value; }
			set
			{
				_value = value;
				MarkColumnModified("Value");
			}
		}
		
		private System.Boolean _inheritable;
		[PetaPoco.Column]
		public System.Boolean Inheritable 
		{
			get { return _inheritable; }
			set
			{
				_inheritable = value;
				MarkColumnModified("Inheritable");
			}
		}
		
	}

    /// <summary>
    /// Manages selroRel common settings
    /// </summary>
    public class CommonSettings
    {
        /// <summary>
        /// Keyed by SettingKey. Every typed property indexes it directly, so a key with no row in
        /// the table throws KeyNotFoundException on access.
        /// </summary>
        private Dictionary<string, CommonSetting> _settingsCol = new Dictionary<string, CommonSetting>();

        public CommonSettings()
        {
            LoadAllSettings();
        }

        /// <summary>
        /// Built by the type initializer, so the settings load on the class's first use.
        /// </summary>
        private static CommonSettings _instance = new CommonSettings();
        /// <summary>
        /// Retrieves a singleton instance of this settings
        /// </summary>
        public static CommonSettings Instance
        {
            get
            {
                string domainDataDirectory = Assembly.GetExecutingAssembly().Location;
                domainDataDirectory = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(domainDataDirectory), "Data");
                AppDomain.CurrentDomain.SetData("DataDirectory", domainDataDirectory);

                return _instance;
            }
        }

        /// <summary>
        /// A repeated key keeps the last row read. Reloading overwrites loaded keys but keeps
        /// entries whose rows are gone.
        /// </summary>
        public void LoadAllSettings()
        {
            var result = CommonSetting.Fetch(string.Empty);

            foreach (var setting in result)
            {
                _settingsCol[setting.SettingKey] = setting;
            }
        }

        /// <summary>
        /// The shared instance writes every setting. Any other instance writes only settings whose
        /// Value differs from the shared copy, then replaces the shared entry with a fresh read so
        /// that Instance reflects the saved row. Each key here must also exist in the shared
        /// collection, because it is read with the indexer.
        /// </summary>
        public void Save()
        {
            foreach (var setting in _settingsCol.Values)
            {
                if (this == Instance)
                {
                    setting.Save();

                    continue;
                }

                if (setting.Value != Instance._settingsCol[setting.SettingKey].Value)
                {
                    setting.Save();

                    Instance._settingsCol[setting.SettingKey] =
                        CommonSetting.SingleOrDefault((object)setting.SettingKey);
                }
            }
        }

        /// <summary>
        /// Unknown keys are ignored. A known key is written through Update, so only its tracked
        /// columns are written if there are any, otherwise the whole row.
        /// </summary>
        public void Save(string key)
        {
            if (_settingsCol.ContainsKey(key))
            {
                _settingsCol[key].Update();
            }
        }

        /// <summary>
        /// CommonDB version
        /// </summary>
        public string CommonDBVersion
        {
            get
            {
                return _settingsCol[SettingKeyConstants.CommonDBVersion].Value;
            }
            set
            {
                _settingsCol[SettingKeyConstants.CommonDBVersion].Value = value;
            }
        }

        public string DBProviderName
        {
            get
            {
                return _settingsCol[SettingKeyConstants.DBProviderName].Value;
            }
            set
            {
                _settingsCol[SettingKeyConstants.DBProviderName].Value = value;
            }
        }

        public string DefaultCompanyDB
        {
            get
            {
                return _settingsCol[SettingKeyConstants.DefaultCompanyDB].Value;
            }
            set
            {
                _settingsCol[SettingKeyConstants.DefaultCompanyDB].Value = value;
            }
        }

        /// <summary>
        /// Get/Set the database connection time out for database related activities
        /// </summary>
        public int ConnectionTimeOut
        {
            get
            {
                int timeout;
                // Null or non-numeric text reads as 0; for example, "30" gives 30 and "abc" gives
                // 0.
                if (int.TryParse(_settingsCol[SettingKeyConstants.ConnectionTimeOut].Value, out timeout))
                    return timeout;

                return 0;
            }
            set
            {
                _settingsCol[SettingKeyConstants.ConnectionTimeOut].Value = value.ToString();
            }
        }

        /// <summary>
        /// Determines if login password is required
        /// </summary>
        public bool IsLoginPwdRequired
        {
            get
            {
                // Compares with the exact text True, so a stored "true" reads as false; the setter
                // writes True or False.
                return _settingsCol[SettingKeyConstants.LoginPwdRequired].Value == "True";
            }
            set
            {
                _settingsCol[SettingKeyConstants.LoginPwdRequired].Value = value ? "True" : "False";
            }
        }

        public bool LockUsedSalesClaimPeriod
        {
            get
            {
                return _settingsCol[SettingKeyConstants.LockUsedSalesClaimPeriod].Value == "True";
            }
            set
            {
                _settingsCol[SettingKeyConstants.LockUsedSalesClaimPeriod].Value = value ? "True" : "False";
            }
        }

        /// <summary>
        /// The key that Save(key) writes after each start raises ConnectionTimeOut.
        /// </summary>
        public const string SettingFilename = SettingKeyConstants.ConnectionTimeOut;

        public bool IsCommonDBConnected
        {
            get
            {
                // Any failure below, such as fewer than two pieces after the split, bad Base64 or
                // a failed decryption, is caught and returned as false.
                try
                {
                    RSACryptoServiceProvider rsa;

                    using (rsa = new RSACryptoServiceProvider())
                    {
                        rsa.FromXmlString(SqlCeExtension.Logic.GetPrivateKey());

                        // The separator is the Base64 of a hash of this computer's id;
                        // DBProviderName is cut at each occurrence, and empty pieces are dropped.
                        string[] salt = new string[] {
                            Convert.ToBase64String(
                            SqlCeExtension.Logic.ComputeHash(SqlCeExtension.Logic.GetComputerId(), string.Empty, SqlCeExtension.Logic.GetSaltBytes())) };

                        // Reads from the shared instance even when called on another one.
                        var connectionString = Instance.DBProviderName.Split(salt, StringSplitOptions.RemoveEmptyEntries);

                        // The first piece is the RSA-encrypted password and the second is the
                        // DES-encrypted connection string, both in Base64.
                        string keyEnc = connectionString[0];
                        string connEnc = connectionString[1];

                        byte[] encryptedBytes = Convert.FromBase64String(keyEnc);
                        // Passing true selects OAEP padding, which must match how the password was
                        // encrypted.
                        byte[] passwordBytes = rsa.Decrypt(encryptedBytes, true);

                        string strPasswordBytes = System.Text.Encoding.ASCII.GetString(passwordBytes);

                        // PBKDF2 derives the key and IV from the password, with the computer id as
                        // salt. The key is drawn before the IV, and swapping the two draws changes
                        // both values. DES has a 64-bit key and block, so each draw takes 8 bytes.
                        Rfc2898DeriveBytes passwordDeriveBytes = new Rfc2898DeriveBytes(strPasswordBytes, System.Text.Encoding.ASCII.GetBytes(SqlCeExtension.Logic.GetComputerId()));

                        encryptedBytes = Convert.FromBase64String(connEnc);

                        SymmetricAlgorithm des = new DESCryptoServiceProvider();
                        des.Key = passwordDeriveBytes.GetBytes(des.KeySize / 8);
                        des.IV = passwordDeriveBytes.GetBytes(des.BlockSize / 8);

                        MemoryStream memoryStreamDecrypt = new MemoryStream();
                        CryptoStream cryptoStreamDecrypt = new CryptoStream(memoryStreamDecrypt, des.CreateDecryptor(), CryptoStreamMode.Write);
                        cryptoStreamDecrypt.Write(encryptedBytes, 0, encryptedBytes.Length);
                        // Close flushes the final padded block, so reading the memory stream
                        // before this would miss the last bytes.
                        cryptoStreamDecrypt.Close();

                        string connDec = System.Text.Encoding.ASCII.GetString(memoryStreamDecrypt.ToArray());
                        memoryStreamDecrypt.Close();

                        var logic = new SqlCeExtension.Logic();

                        // The helper receives the decrypted string, a data source built from
                        // CommonDBVersion, the password and a flag.
                        return logic.IsValidConnectionString(
                            connDec, "Data Source=|DataDirectory|\\iWMS." + Instance.CommonDBVersion, strPasswordBytes, true);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
