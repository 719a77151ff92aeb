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
            public bool HasUserRatedGame { get; set; }
            public int HasUserRatedId { get; set; }
            public int PointerCount { get; set; } = 3;
            public int WarpCount { get; set; } = 3;
        }

        // A shape category (its id is the Geometries value).
        [Table("Categories")]
        public class Categories
        {
            [PrimaryKey] public int Id { get; set; }
            public bool IsLocked { get; set; }
        }

        [Table("Levels")]
        public class Levels
        {
            [PrimaryKey] public int Id { get; set; }
            [Indexed] public int Category { get; set; }
            public int MapPosition { get; set; }
            public int ReqLvlId { get; set; }
            public int Difficulty { get; set; }
            public int GeometryId { get; set; }
            public float TwoStarTime { get; set; }
            public float ThreeStarTime { get; set; }
            public float BestTime { get; set; }
            public float HighScore { get; set; }
            public int StarCount { get; set; }
            public bool IsCompleted { get; set; }
            public bool WarpUsed { get; set; }
            public bool BoltUsed { get; set; }
        }
        #endregion

        #region seed
        // The shapes of the carousel; Cylinder and Sphere open at 100 and 200 stars.
        private static readonly Categories[] SeedCategories =
        {
            new Categories { Id = (int)Geometries.Plane },
            new Categories { Id = (int)Geometries.Disc },
            new Categories { Id = (int)Geometries.Cube },
            new Categories { Id = (int)Geometries.Cylinder, IsLocked = true },
            new Categories { Id = (int)Geometries.Sphere, IsLocked = true },
        };

        // First geometry size variant of each shape (see LevelMethods.GetPerspectiveCameraAdjustment).
        private static int FirstGeometryId(Geometries shape)
        {
            switch (shape)
            {
                case Geometries.Cube: return 1;
                case Geometries.Cylinder: return 9;
                case Geometries.Sphere: return 17;
                case Geometries.Plane: return 25;
                default: return 33;
            }
        }

        private const int SeedLevelsPerCategory = 4;

        // A few levels in each category, each one needing the one before it.
        private static void SeedLevels(SQLiteConnection db)
        {
            int id = 1;
            foreach (Categories category in SeedCategories)
            {
                for (int i = 0; i < SeedLevelsPerCategory; i++, id++)
                {
                    db.Insert(new Levels
                    {
                        Id = id,
                        Category = category.Id,
                        MapPosition = i + 1,
                        ReqLvlId = i == 0 ? 0 : id - 1,
                        Difficulty = i + 1,
                        GeometryId = FirstGeometryId((Geometries)category.Id) + i,
                        TwoStarTime = 40f + 15f * i,
                        ThreeStarTime = 20f + 10f * i,
                    });
                }
            }
        }
        #endregion

        public static string DatabasePath => Path.Combine(Application.persistentDataPath, DatabaseName);

        private static SQLiteConnection Open()
        {
            var db = new SQLiteConnection(DatabasePath);
            db.CreateTable<Settings>();
            db.CreateTable<Categories>();
            db.CreateTable<Levels>();
            if (db.Table<Settings>().Count() == 0)
            {
                db.Insert(new Settings { Id = 1 });
                db.InsertAll(SeedCategories);
                SeedLevels(db);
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
