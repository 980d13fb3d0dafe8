/*
 * Builds the user settings file. CreateConfig registers a UserSettingsGroup holding MainSection
 * and ViewSection, then moves the RootDirPath and InitialPath appSettings values into MainSection.
 * Groups and sections are keyed by their CLR type names. Each is created and saved only when
 * missing, so calling CreateConfig again keeps stored values. The static getters look sections up
 * by those same names and need CreateConfig to have run first. Save and Clear write the whole
 * configuration with ConfigurationSaveMode.Full.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace JsdEditor
{
    public class UsingConfig : LocalizerNameSpace.BaseUsingConfig
    {
        // ユーザー設定ファイルの作成
        public static void CreateConfig()
        {
            // ユーザー設定グループの作成
            CreateSectionGroup(typeof(UserSettingsGroup));

            // ユーザー設定セクションの作成
            AddSection(typeof(MainSection), typeof(UserSettingsGroup));
            AddSection(typeof(ViewSection), typeof(UserSettingsGroup));

            //ディレクトリパスがあれば、リネームの対象が削除されて、ユーザー設定に追加される
            string path = string.Empty;
            // A key found here is copied into MainSection and removed from appSettings. This
            // method does not save afterwards, so a later Save call is what persists both changes.
            if (Array.IndexOf(config.AppSettings.Settings.AllKeys, "RootDirPath") >= 0)
            {
                path = ConfigurationManager.AppSettings.Get("RootDirPath");
                config.AppSettings.Settings.Remove("RootDirPath");
                MainSection.FolderPath = path;
            }

            if (Array.IndexOf(config.AppSettings.Settings.AllKeys, "InitialPath") >= 0)
            {
                path = ConfigurationManager.AppSettings.Get("InitialPath");
                config.AppSettings.Settings.Remove("InitialPath");
                MainSection.FilePath = path;
            }
        }

        // main
        public static MainSection MainSection
        {
            // Before CreateConfig has added the group, this lookup returns null and the getter
            // throws.
            get { return (MainSection)config.SectionGroups["UserSettingsGroup"].Sections["MainSection"]; }
        }

        // view
        public static ViewSection ViewSection
        {
            get { return (ViewSection)config.SectionGroups["UserSettingsGroup"].Sections["ViewSection"]; }
        }

        /// <summary>
        /// ユーザー設定グループ作成
        /// </summary>
        /// <param name="sectionGroupType"></param>
        public static void CreateSectionGroup(Type sectionGroupType)
        {
            try
            {
                ConfigurationSectionGroup sectionGroup;
                string sectionGroupName = sectionGroupType.Name;

                // An existing group is left untouched, so repeated startup calls do not reset
                // saved values.
                if (config.SectionGroups[sectionGroupName] == null)
                {
                    sectionGroup = (ConfigurationSectionGroup)Activator.CreateInstance(sectionGroupType);
                    config.SectionGroups.Add(sectionGroupName, sectionGroup);
                    // ForceDeclaration writes the group declaration to the file even when it holds
                    // no changed settings.
                    sectionGroup.ForceDeclaration(true);

                    config.Save(ConfigurationSaveMode.Full);
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                // Only configuration errors are shown and swallowed; other exceptions reach the
                // caller.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 上書き保存
        /// </summary>
        public static void Save()
        {
            // 変更を上書き保存する。つまり、ConfigurationSaveMode.Modifiedではなく
            // ConfigurationSaveMode.Fullを指定する。
            config.Save(ConfigurationSaveMode.Full);
        }

        /// <summary>
        /// ユーザー設定ファイルを空にする
        /// </summary>
        public static void Clear()
        {
            try
            {
                // After clearing, MainSection and ViewSection throw until CreateConfig adds the
                // group and sections again.
                config.SectionGroups.Clear();
                config.Save(ConfigurationSaveMode.Full);
            }
            catch (ConfigurationErrorsException ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// ユーザー設定セクション作成
        /// </summary>
        /// <param name="sectionType"></param>
        /// <param name="sectionGroupType"></param>
        public static void AddSection(Type sectionType, Type sectionGroupType)
        {
            try
            {
                ConfigurationSection section;
                // The group must already exist, so CreateSectionGroup has to run first. A null
                // group here throws NullReferenceException, which the catch below does not handle.
                ConfigurationSectionGroup sectionGroup = config.SectionGroups.Get(sectionGroupType.Name);
                string sectionName = sectionType.Name;

                if (sectionGroup.Sections.Get(sectionName) == null)
                {
                    section = (ConfigurationSection)Activator.CreateInstance(sectionType);
                    sectionGroup.Sections.Add(sectionName, section);
                    // ForceSave writes the section even if nothing in it changed, so its settings
                    // appear in the file from the start.
                    section.SectionInformation.ForceSave = true;

                    config.Save(ConfigurationSaveMode.Full);
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
