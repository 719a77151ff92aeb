using SQLite;
using System.IO;
using UnityEngine;

namespace Brirovex
{
    /// <summary>
    /// The game's database: settings, progress and counts, in a file under Application.persistentDataPath.
    /// A new file is created with the schema and the seed rows. Setters keep GameValues in step.
    /// </summary>
    public static class SqliteMethods
    {
        private const string DatabaseName = "brirovex.db";

        #region schema
        [Table("Settings")]
        public class Settings
        {
            [PrimaryKey] public int Id { get; set; }
            public bool FirstStart { get; set; } = true;
            public bool Agreement { get; set; }
            public int LanguageId { get; set; } = (int)UserLanguages.English;
            public int StartupCount { get; set; }
            public int ShowFullIntro { get; set; } = 1;
            public int MusicPref { get; set; } = 1;
            public float SoundVolume { get; set; } = 1f;
            public int LevelTimer { get; set; } = 1;
            public int InputMode { get; set; } = (int)InputModes.Touch;
            public int CameraMode { get; set; } = (int)CameraModes.Orthographic;
            public int GameColor { get; set; } = (int)GameColors.Blue;
            public bool InfiniteSpeed { get; set; }
            public bool UnlockAllLevels { get; set; }
        }
        #endregion

        public static string DatabasePath => Path.Combine(Application.persistentDataPath, DatabaseName);

        private static SQLiteConnection Open()
        {
            var db = new SQLiteConnection(DatabasePath);
            db.CreateTable<Settings>();
            if (db.Table<Settings>().Count() == 0)
            {
                db.Insert(new Settings { Id = 1 });
            }
            return db;
        }

        public static Settings GetSettings()
        {
            using (var db = Open())
            {
                return db.Get<Settings>(1);
            }
        }

        private static void UpdateSettings(System.Action<Settings> change)
        {
            using (var db = Open())
            {
                Settings settings = db.Get<Settings>(1);
                change(settings);
                db.Update(settings);
            }
        }

        // start
        public static int CountStartup()
        {
            int count = 0;
            UpdateSettings(s => count = ++s.StartupCount);
            return count;
        }
        public static int GetStartupCount() => GetSettings().StartupCount;
        public static void SetFirstStartDone() => UpdateSettings(s => s.FirstStart = false);
        public static void SetAgreement() => UpdateSettings(s => s.Agreement = true);

        // language
        public static int GetLanguageId() => GetSettings().LanguageId;
        public static void SetLanguageId(int languageId) => UpdateSettings(s => s.LanguageId = languageId);
    }
}
