/*
 * Holds the program's user settings: tool and game locations, author and project details, folder
 * path templates and several on/off switches. Each property reads and writes an entry in the
 * ApplicationSettingsBase store under a key equal to its own name, and code reaches them all
 * through the single shared Default instance. Values are user-scoped, so each user keeps their own
 * copy. When nothing has been stored yet, the value comes from the DefaultSettingValue attribute
 * text, converted to the property's type.
 */
namespace EasyItemAdditions
{
    /// <summary>
    /// The user's settings, kept from one start to the next. The defaults are the ones
    /// BtnRestoreSettings_Click restores.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once when the type is first used. Synchronized wraps it so reads and writes to
        /// the store are synchronized across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// The one instance every caller shares; changes made through it are seen by all of them.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Defaults to an empty string, as do GameLocation, AuthorName, ProjectPath and
        /// ProjectFile, so callers should treat empty as "not yet set". The indexer key must match
        /// the property name exactly, or a different entry is read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string WkitLocation
        {
            get
            {
                return ((string)(this["WkitLocation"]));
            }
            set
            {
                this["WkitLocation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string GameLocation
        {
            get
            {
                return ((string)(this["GameLocation"]));
            }
            set
            {
                this["GameLocation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string AuthorName
        {
            get
            {
                return ((string)(this["AuthorName"]));
            }
            set
            {
                this["AuthorName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string ProjectPath
        {
            get
            {
                return ((string)(this["ProjectPath"]));
            }
            set
            {
                this["ProjectPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"")]
        public string ProjectFile
        {
            get
            {
                return ((string)(this["ProjectFile"]));
            }
            set
            {
                this["ProjectFile"] = value;
            }
        }

        /// <summary>
        /// Path default that starts with a backslash and contains the literal segment [author].
        /// Loc_EN and the six path settings after it all share this pattern.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"\base\[author]\localization\")]
        public string Loc_EN
        {
            get
            {
                return ((string)(this["Loc_EN"]));
            }
            set
            {
                this["Loc_EN"] = value;
            }
        }

        /// <summary>
        /// Group_APP and Item_ENT nest one and two levels under this default folder.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"\base\[author]\g_ent\")]
        public string Group_ENT
        {
            get
            {
                return ((string)(this["Group_ENT"]));
            }
            set
            {
                this["Group_ENT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"\base\[author]\g_ent\g_app\")]
        public string Group_APP
        {
            get
            {
                return ((string)(this["Group_APP"]));
            }
            set
            {
                this["Group_APP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"\base\[author]\g_ent\g_app\ent\")]
        public string Item_ENT
        {
            get
            {
                return ((string)(this["Item_ENT"]));
            }
            set
            {
                this["Item_ENT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"\base\[author]\icons\")]
        public string Icons
        {
            get
            {
                return ((string)(this["Icons"]));
            }
            set
            {
                this["Icons"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"\base\[author]\items\")]
        public string CSV_Items
        {
            get
            {
                return ((string)(this["CSV_Items"]));
            }
            set
            {
                this["CSV_Items"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"\base\[author]\meshes\")]
        public string Meshes
        {
            get
            {
                return ((string)(this["Meshes"]));
            }
            set
            {
                this["Meshes"] = value;
            }
        }

        /// <summary>
        /// Bool defaults are stored as the text "True" or "False" and converted to bool when first
        /// read; the getter's cast then unboxes that stored value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool Autosave
        {
            get
            {
                return ((bool)(this["Autosave"]));
            }
            set
            {
                this["Autosave"] = value;
            }
        }

        /// <summary>
        /// ConfirmCreate, ConfirmInstall and ConfirmDelete default to on, while ConfirmEdit
        /// defaults to off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool ConfirmCreate
        {
            get
            {
                return ((bool)(this["ConfirmCreate"]));
            }
            set
            {
                this["ConfirmCreate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool ConfirmInstall
        {
            get
            {
                return ((bool)(this["ConfirmInstall"]));
            }
            set
            {
                this["ConfirmInstall"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool ConfirmEdit
        {
            get
            {
                return ((bool)(this["ConfirmEdit"]));
            }
            set
            {
                this["ConfirmEdit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool ConfirmDelete
        {
            get
            {
                return ((bool)(this["ConfirmDelete"]));
            }
            set
            {
                this["ConfirmDelete"] = value;
            }
        }

        /// <summary>
        /// PackingFolder and RemoveSerialized both default to on, which matches the pairing
        /// PackingCopyAndRemove keeps between the two window checkboxes.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool PackingFolder
        {
            get
            {
                return ((bool)(this["PackingFolder"]));
            }
            set
            {
                this["PackingFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public bool RemoveSerialized
        {
            get
            {
                return ((bool)(this["RemoveSerialized"]));
            }
            set
            {
                this["RemoveSerialized"] = value;
            }
        }

        /// <summary>
        /// RedMOD, RunAndWait and RunFromBatch default to off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool RedMOD
        {
            get
            {
                return ((bool)(this["RedMOD"]));
            }
            set
            {
                this["RedMOD"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool RunAndWait
        {
            get
            {
                return ((bool)(this["RunAndWait"]));
            }
            set
            {
                this["RunAndWait"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool RunFromBatch
        {
            get
            {
                return ((bool)(this["RunFromBatch"]));
            }
            set
            {
                this["RunFromBatch"] = value;
            }
        }
    }
}
