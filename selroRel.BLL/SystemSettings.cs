/*
 * Keeps an in-memory dictionary of SystemSetting rows keyed by SettingKey, filled from the
 * database whenever an instance is built, and exposes named settings as string properties over it.
 * One shared instance is created when the type is first initialised. Other instances can be built,
 * edited and saved; their Save writes only values that differ from the shared instance and copies
 * them into it. Property setters change only the in-memory value, and nothing reaches the database
 * until Save is called.
 */
using System;
using System.Collections.Generic;
using DefaultDB;
using System.Text;

namespace selroRel.BLL
{
    /// <summary>
    /// SystemSettings that can work outside a web context
    /// </summary>
    public class SystemSettings
    {
        /// <summary>
        /// Reloading overwrites entries by key but never removes entries the database no longer
        /// returns, and a repeated key keeps the last row fetched.
        /// </summary>
        Dictionary<string, SystemSetting> _Settings = new Dictionary<string, SystemSetting>();

        public SystemSettings()
        {
            LoadAllSettings();
        }

        static SystemSettings _Instance = new SystemSettings();

        public static SystemSettings Instance
        {
            get
            {
                return _Instance;
            }
        }

        /// <summary>
        /// Load (or reload) all system settings from the Db
        /// </summary>
        public void LoadAllSettings()
        {
            // Load db settings
            foreach (SystemSetting setting in SystemSetting.Fetch(string.Empty))
                _Settings[setting.SettingKey] = setting;
        }

        /// <summary>
        /// Scan all the settings and save any that have been changed
        /// </summary>
        public void Save()
        {
            foreach (SystemSetting ss in _Settings.Values)
            {
                // The shared instance has nothing to compare against, so it saves every setting.
                // Any other instance saves only values differing from the shared copy, and throws
                // KeyNotFoundException if the shared instance lacks that key.
                if (this == Instance)
                    ss.Save();
                else if (ss.Value != Instance._Settings[ss.SettingKey].Value)
                {
                    ss.Save();
                    // A new SystemSetting is stored so that the shared instance does not hold the
                    // same object this instance keeps editing.
                    Instance._Settings[ss.SettingKey] = new SystemSetting(ss);
                }
            }
        }

        public void Save(string key)
        {
            // Keys that were not loaded are ignored rather than throwing.
            if (_Settings.ContainsKey(key))
                _Settings[key].Save();
        }

        public string CompanyDBVersion
        {
            get
            {
                // Each named property throws KeyNotFoundException when its row was not loaded.
                return _Settings["CompanyDBVersion"].Value;
            }
            set
            {
                _Settings["CompanyDBVersion"].Value = value;
            }
        }

        public string CompanyName
        {
            get
            {
                return _Settings["CompanyName"].Value;
            }
            set
            {
                _Settings["CompanyName"].Value = value;
            }
        }

        public string CompanyWebSite
        {
            get
            {
                return _Settings["CompanyWebSite"].Value;
            }
            set
            {
                _Settings["CompanyWebSite"].Value = value;
            }
        }

        public string SalesClaimPeriod
        {
            get
            {
                return _Settings["SalesClaimPeriod"].Value;
            }
            set
            {
                _Settings["SalesClaimPeriod"].Value = value;
            }
        }

        public string AdvanceStockInRemind
        {
            get
            {
                return _Settings["AdvanceStockInRemind"].Value;
            }
            set
            {
                _Settings["AdvanceStockInRemind"].Value = value;
            }
        }

        public List<string> JournalMemos
        {
            get
            {
                // Returns a fresh list, so changes made to it are lost unless the list is assigned
                // back. An empty stored value yields one empty entry.
                return new List<string>(_Settings["JournalMemos"].Value.Split(';'));
            }
            set
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < value.Count; i++)
                {
                    // Semicolons are the separator, so any inside a memo become spaces: ["a;b",
                    // "c"] is stored as "a b;c", and an empty list is stored as "".
                    string memo = value[i].Replace(';', ' ');
                    sb.Append(memo);
                    if (i != value.Count - 1)
                    {
                        sb.Append(';');
                    }
                }
                _Settings["JournalMemos"].Value = sb.ToString();
            }
        }
    }
}
