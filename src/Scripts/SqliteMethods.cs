/*
 * Keeps the game's settings, shape categories, levels, geometry sizes, level assets and tutorial
 * progress in one SQLite file, opening a new connection for each call and closing it when the
 * call's using block ends. Open creates all six tables and fills them with seed rows whenever the
 * Settings table is missing, so any public method can safely be the first call on a new install.
 * Reads turn rows into the game's Level, LevelCategory, LevelSelection and TutorialStatus objects.
 * Most setters load the single Settings row, change one field and write it back, then copy the new
 * value into GameValues so scenes need not query again.
 */
using SQLite;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Brirovex
{
    /// <summary>
    /// The game's database: settings, progress and counts, in a file under Application.persistentDataPath.
    /// A new file is created with the schema and the seed rows. Setters keep GameValues in step.
    /// </summary>
    public static class SqliteMethods
    {
        /// <summary>
        /// Joined to Application.persistentDataPath by DatabasePath, so the database is kept per
        /// device and user.
        /// </summary>
        private const string DatabaseName = "brirovex.db";

        #region schema
        /// <summary>
        /// Only one row, with Id 1, is ever inserted (by Open), and every settings read or write
        /// uses that id. The property initialisers are the values a new install starts with. The
        /// int flags count as on only when they equal 1, as the getters and setters below compare.
        /// </summary>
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

        /// <summary>
        /// MapPosition orders levels inside their category, ReqLvlId is 0 when a level has no
        /// prerequisite, and GeometryId is the key of a GeometrySizes row.
        /// </summary>
        [Table("Levels")]
        public class Levels
        {
            [PrimaryKey] public int Id { get; set; }
            /// <summary>
            /// Indexed because every level query filters on Category.
            /// </summary>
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
            // Each shape owns a block of eight ids, matching the eight variants SeedLevelPlay
            // inserts: Cube 1–8, Cylinder 9–16, Sphere 17–24, Plane 25–32, and Disc (the default
            // case) 33–40. The blocks must not overlap, since GeometrySizes.Id is a primary key.
            switch (shape)
            {
                case Geometries.Cube: return 1;
                case Geometries.Cylinder: return 9;
                case Geometries.Sphere: return 17;
                case Geometries.Plane: return 25;
                default: return 33;
            }
        }

        /// <summary>
        /// Five categories times four gives twenty seeded levels, with ids 1 to 20.
        /// </summary>
        private const int SeedLevelsPerCategory = 4;

        // A few levels in each category, each one needing the one before it.
        private static void SeedLevels(SQLiteConnection db)
        {
            // The id keeps counting across categories, so level ids are global: in SeedCategories
            // order, Plane gets 1–4, Disc 5–8, Cube 9–12, Cylinder 13–16 and Sphere 17–20.
            int id = 1;
            foreach (Categories category in SeedCategories)
            {
                for (int i = 0; i < SeedLevelsPerCategory; i++, id++)
                {
                    // For example, the third Cube level (i = 2) gets Id 11, MapPosition 3,
                    // ReqLvlId 10, Difficulty 3, GeometryId 3, TwoStarTime 70 and ThreeStarTime
                    // 40. The first level of each category (i = 0) gets ReqLvlId 0, so it has no
                    // prerequisite.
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

        public static string DatabasePath
        {
            get
            {
                return Path.Combine(Application.persistentDataPath, DatabaseName);
            }
        }

        // A database without its schema (a new file, or one left empty by a first start cut short) gets the
        // schema and the seed rows, all at once.
        private static SQLiteConnection Open()
        {
            var db = new SQLiteConnection(DatabasePath);
            // GetTableInfo returns no columns for a table that does not exist, so an empty list
            // marks a database with no schema yet.
            if (db.GetTableInfo("Settings").Count == 0)
            {
                // Creating the tables and inserting the seed rows run in one transaction. If any
                // step throws, everything is rolled back, the Settings table is still missing, and
                // the next Open tries the whole setup again.
                db.RunInTransaction(() =>
                {
                    db.CreateTable<Settings>();
                    db.CreateTable<Categories>();
                    db.CreateTable<Levels>();
                    db.CreateTable<GeometrySizes>();
                    db.CreateTable<Assets>();
                    db.CreateTable<Tutorials>();
                    db.Insert(new Settings { Id = 1 });
                    db.InsertAll(SeedCategories);
                    SeedLevels(db);
                    // Must run after SeedLevels, because it reads the Levels rows just inserted to
                    // place each level's assets.
                    SeedLevelPlay(db);
                });
            }
            // The caller owns the connection and must dispose of it; every caller here does so
            // with a using block.
            return db;
        }

        public static Settings GetSettings()
        {
            using (var db = Open())
            {
                // Get expects the row to exist, which holds because Open inserts row 1 together
                // with the schema.
                return db.Get<Settings>(1);
            }
        }

        /// <summary>
        /// Read, change and write all happen on one connection. The lambda changes the loaded
        /// object in place, and Update writes every column of the row back by its primary key.
        /// </summary>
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
        public static void CountStartup()
        {
            UpdateSettings(s => s.StartupCount++);
        }

        public static int GetStartupCount()
        {
            return GetSettings().StartupCount;
        }

        public static void SetFirstStartDone()
        {
            UpdateSettings(s => s.FirstStart = false);
        }

        public static void SetAgreement()
        {
            UpdateSettings(s => s.Agreement = true);
        }

        // language
        public static int GetLanguageId()
        {
            return GetSettings().LanguageId;
        }

        public static void SetLanguageId(int languageId)
        {
            UpdateSettings(s => s.LanguageId = languageId);
        }

        // options
        public static bool GetShowFullIntro()
        {
            // Stored as an int, so any value other than 1 reads as false.
            return GetSettings().ShowFullIntro == 1;
        }

        public static void SetShowFullIntro(int showFullIntro)
        {
            UpdateSettings(s => s.ShowFullIntro = showFullIntro);
        }

        public static void SetMusicPref(int musicPref)
        {
            UpdateSettings(s => s.MusicPref = musicPref);
            // GameValues.MusicOn follows the same rule: only 1 turns music on.
            GameValues.MusicOn = musicPref == 1;
        }

        public static void SetSoundVolume(float soundVolume)
        {
            UpdateSettings(s => s.SoundVolume = soundVolume);
            // GameMethods.SetSoundVolume steps from GameValues.SoundVolume, so it must be updated
            // here for the next press to step from the value just saved.
            GameValues.SoundVolume = soundVolume;
        }

        public static void SetLevelTimer(int levelTimer)
        {
            UpdateSettings(s => s.LevelTimer = levelTimer);
            GameValues.ShowLevelTimer = levelTimer == 1;
        }

        public static void SetInputMode(int inputMode)
        {
            UpdateSettings(s => s.InputMode = inputMode);
            GameValues.InputMode = (InputModes)inputMode;
        }

        public static void SetGameColor(GameColors gameColor)
        {
            UpdateSettings(s => s.GameColor = (int)gameColor);
            GameValues.GameColor = gameColor;
        }

        // options "reset": the next start is a first start again
        public static void ResetFirstStart()
        {
            UpdateSettings(s => s.FirstStart = true);
        }

        // rate the game
        public static bool GetHasUserRatedGame()
        {
            return GetSettings().HasUserRatedGame;
        }

        public static void SetHasUserRatedGame()
        {
            UpdateSettings(s => s.HasUserRatedGame = true);
        }
        // how many times "Later" was chosen
        public static int GetHasUserRatedId()
        {
            return GetSettings().HasUserRatedId;
        }

        public static void SetHasUserRatedId()
        {
            // Adds one each time it is called rather than setting a value.
            UpdateSettings(s => s.HasUserRatedId++);
        }

        // purchases: what an approved product gives (written by the Purchaser)
        public static void AddPointerCount(int count)
        {
            // Adds count to the stored number, so repeated purchases accumulate.
            UpdateSettings(s => s.PointerCount += count);
        }

        public static void AddWarpCount(int count)
        {
            UpdateSettings(s => s.WarpCount += count);
        }

        public static void SetInfiniteSpeed()
        {
            UpdateSettings(s => s.InfiniteSpeed = true);
            GameValues.InfiniteSpeed = true;
        }

        public static void SetUnlockAllLevels()
        {
            UpdateSettings(s => s.UnlockAllLevels = true);
            GameValues.UnlockAllLevels = true;
        }

        // level selection
        public static List<LevelCategory> GetLevelCategories()
        {
            using (var db = Open())
            {
                var categories = new List<LevelCategory>();
                // Categories come in Id order, and each one runs its own query for its levels. The
                // counts are then taken in memory: a category whose levels have 3, 2 and 0 stars,
                // with two of them completed, gets LevelCount 3, CompCount 2 and StarCount 5. A
                // category with no levels gets zeros.
                foreach (Categories category in db.Table<Categories>().OrderBy(c => c.Id))
                {
                    List<Levels> levels = db.Table<Levels>().Where(l => l.Category == category.Id).ToList();
                    categories.Add(new LevelCategory
                    {
                        Id = category.Id,
                        LevelCount = levels.Count,
                        CompCount = levels.Count(l => l.IsCompleted),
                        StarCount = levels.Sum(l => l.StarCount),
                        TotalScore = levels.Sum(l => l.HighScore),
                        IsLocked = category.IsLocked,
                    });
                }
                return categories;
            }
        }

        // a category's levels in map order
        public static List<LevelSelection> GetLevelSelection(int categoryId)
        {
            using (var db = Open())
            {
                // The first ToList makes the filter and MapPosition ordering run in SQL, and the
                // mapping to LevelSelection run in memory. A level's index in this list plus one
                // is the number GameMethods.GetLevelText shows, and an unknown category gives an
                // empty list.
                return db.Table<Levels>().Where(l => l.Category == categoryId).OrderBy(l => l.MapPosition).ToList()
                    .Select(l => new LevelSelection
                    {
                        Id = l.Id,
                        Category = l.Category,
                        IsCompleted = l.IsCompleted,
                        StarCount = l.StarCount,
                        WarpUsed = l.WarpUsed,
                        ReqLvlId = l.ReqLvlId,
                        Difficulty = l.Difficulty,
                    }).ToList();
            }
        }

        public static void UnlockCategory(int categoryId)
        {
            using (var db = Open())
            {
                // Get expects the category to exist; only the lock flag is changed.
                Categories category = db.Get<Categories>(categoryId);
                category.IsLocked = false;
                db.Update(category);
            }
        }

        // A geometry size variant; the dimensions mean what LevelMethods' constructor reads: a cube's or plane's
        // width, height and depth, a cylinder's or disc's radius and half length, a sphere's diameter.
        [Table("GeometrySizes")]
        public class GeometrySizes
        {
            /// <summary>
            /// Equal to the GeometryId of the levels that use this size.
            /// </summary>
            [PrimaryKey] public int Id { get; set; }
            public float DimX { get; set; }
            public float DimY { get; set; }
            public float DimZ { get; set; }
        }

        // A level's asset (LevelAssetTypes): position, rotation (Euler angles) and side; pointers in path order.
        [Table("LevelAssets")]
        public class Assets
        {
            /// <summary>
            /// AutoIncrement makes the database assign the id on insert, so the seed rows leave it
            /// at 0.
            /// </summary>
            [PrimaryKey, AutoIncrement] public int Id { get; set; }
            [Indexed] public int LevelId { get; set; }
            /// <summary>
            /// A LevelAssetTypes value; Sequence orders rows of the same type, which matters only
            /// for the pointer path.
            /// </summary>
            public int AssetType { get; set; }
            public int Sequence { get; set; }
            public float PosX { get; set; }
            public float PosY { get; set; }
            public float PosZ { get; set; }
            public float RotX { get; set; }
            public float RotY { get; set; }
            public float RotZ { get; set; }
            public int Side { get; set; }
        }

        // A tutorial a level shows before it starts (its id is a TutorialModes value).
        [Table("Tutorials")]
        public class Tutorials
        {
            [PrimaryKey] public int Id { get; set; }
            public bool HasWatched { get; set; }
        }

        /// <summary>
        /// Inserted by SeedLevelPlay as not yet watched.
        /// </summary>
        private static readonly TutorialModes[] SeedTutorials = { TutorialModes.Objective, TutorialModes.Controls, TutorialModes.Explore };

        // The eight size variants of each shape, and each seeded level's assets: the player starts low on the
        // front; two pointers lead right towards the edge; the flag is on the right side of a cube, the top of a
        // cylinder and the back of the others; a bolt is high on the front; the warp goes from the front to the back.
        private static void SeedLevelPlay(SQLiteConnection db)
        {
            foreach (Categories category in SeedCategories)
            {
                Geometries shape = (Geometries)category.Id;
                // Sizes per variant: Cylinder 3 to 10 with depth equal to size, Disc 4 to 11 with
                // depth 0.5, Plane 8 to 22 in steps of 2 with depth 1, and Cube and Sphere 6 to 20
                // in steps of 2 with depth equal to size. For example, Plane variant 2 becomes Id
                // 27 with size 12×12×1.
                for (int variant = 0; variant < 8; variant++)
                {
                    float size;
                    float depth;
                    if (shape == Geometries.Cylinder)
                    {
                        size = 3f + variant;
                        depth = size;
                    }
                    else if (shape == Geometries.Disc)
                    {
                        size = 4f + variant;
                        depth = 0.5f;
                    }
                    else if (shape == Geometries.Plane)
                    {
                        size = 8f + 2f * variant;
                        depth = 1f;
                    }
                    else
                    {
                        size = 6f + 2f * variant;
                        depth = size;
                    }
                    db.Insert(new GeometrySizes { Id = FirstGeometryId(shape) + variant, DimX = size, DimY = size, DimZ = depth });
                }
            }

            // ToList reads every level before any assets are inserted, so the loop never reads a
            // table that is being written to.
            foreach (Levels level in db.Table<Levels>().ToList())
            {
                Geometries shape = (Geometries)level.Category;
                GeometrySizes size = db.Get<GeometrySizes>(level.GeometryId);
                bool round = shape == Geometries.Cylinder || shape == Geometries.Disc;
                // Box shapes use half their dimensions, and round shapes use their stored radius
                // and half length as they are. For example, the first Cube level (GeometryId 1,
                // 6×6×6) gets surface (3, 3, 3).
                Vector3 surface = round ? new Vector3(size.DimX, size.DimY, size.DimZ) : new Vector3(size.DimX, size.DimY, size.DimZ) / 2f;
                if (shape == Geometries.Sphere)
                    surface = Vector3.one * size.DimX / 2f;
                // Assets built with this height sit 0.75 above the surface, while the flag, built
                // with surface, sits on it. With the cube above, player is (3.75, 3.75, 3.75) and
                // a is 1.8.
                Vector3 player = surface + Vector3.one * 0.75f;
                float a = surface.x * 0.6f;

                Sides flagSide = Sides.Back;
                Vector2 flagPoint = new Vector2(-a, -a);
                if (shape == Geometries.Cube)
                {
                    flagSide = Sides.Right;
                    flagPoint = new Vector2(a, -a);
                }
                else if (shape == Geometries.Cylinder)
                {
                    flagSide = Sides.Top;
                    flagPoint = Vector2.zero;
                }
                else if (shape == Geometries.Sphere)
                {
                    flagPoint = Vector2.zero;
                }

                // Nine rows per level. With the cube above, the player starts at (-1.8, -1.8,
                // -3.75), the pointers sit at u = -0.3 and 1.2, and the flag on the Right side
                // sits at (3, -1.8, 1.8). The warp destination and the warped player's destination
                // share the same point.
                var assets = new[]
                {
                    SeedAsset(level.Id, LevelAssetTypes.PlayerStart, 0, shape, Sides.Front, -a, -a, player),
                    SeedAsset(level.Id, LevelAssetTypes.Pointer, 0, shape, Sides.Front, -a + 1.5f, -a, player),
                    SeedAsset(level.Id, LevelAssetTypes.Pointer, 1, shape, Sides.Front, -a + 3f, -a, player),
                    SeedAsset(level.Id, LevelAssetTypes.Flag, 0, shape, flagSide, flagPoint.x, flagPoint.y, surface),
                    SeedAsset(level.Id, LevelAssetTypes.Bolt, 0, shape, Sides.Front, 0f, a, player),
                    SeedAsset(level.Id, LevelAssetTypes.WarpStart, 0, shape, Sides.Front, -a, a, player),
                    SeedAsset(level.Id, LevelAssetTypes.WarpDestination, 0, shape, Sides.Back, a, a, player),
                    SeedAsset(level.Id, LevelAssetTypes.WarpedPlayerDestination, 0, shape, Sides.Back, a, a, player),
                    SeedAsset(level.Id, LevelAssetTypes.WarpedPlayerRollout, 0, shape, Sides.Back, a, a - 1.5f, player),
                };
                db.InsertAll(assets);
            }

            // Ids are the TutorialModes values, so they match TutorialStatus.Id.
            db.InsertAll(SeedTutorials.Select(t => new Tutorials { Id = (int)t }));
        }

        // An asset at (u, v) across a side (as seen from the front of that side) at a height over its middle,
        // turned so that its up is the side's outward normal; on a sphere, pulled onto the sphere.
        private static Assets SeedAsset(int levelId, LevelAssetTypes type, int sequence, Geometries shape, Sides side, float u, float v, Vector3 height)
        {
            Vector3 position;
            Vector3 rotation;
            // Bottom is the default case. Each rotation turns the asset's up onto that side's
            // outward normal: -90° about X points it to -Z for Front, -90° about Z to +X for
            // Right, and so on.
            switch (side)
            {
                case Sides.Front: position = new Vector3(u, v, -height.z); rotation = new Vector3(-90f, 0f, 0f); break;
                case Sides.Back: position = new Vector3(-u, v, height.z); rotation = new Vector3(90f, 0f, 0f); break;
                case Sides.Left: position = new Vector3(-height.x, v, -u); rotation = new Vector3(0f, 0f, 90f); break;
                case Sides.Right: position = new Vector3(height.x, v, u); rotation = new Vector3(0f, 0f, -90f); break;
                case Sides.Top: position = new Vector3(u, height.y, v); rotation = Vector3.zero; break;
                default: position = new Vector3(u, -height.y, -v); rotation = new Vector3(180f, 0f, 0f); break;
            }
            if (shape == Geometries.Sphere)
                position = position.normalized * height.x;
            if (type == LevelAssetTypes.PlayerStart)
                rotation = Vector3.zero;
            return new Assets
            {
                LevelId = levelId,
                AssetType = (int)type,
                Sequence = sequence,
                Side = (int)side,
                PosX = position.x,
                PosY = position.y,
                PosZ = position.z,
                RotX = rotation.x,
                RotY = rotation.y,
                RotZ = rotation.z,
            };
        }

        // a level to play: its record, geometry and assets
        public static Level GetLevel(int levelId)
        {
            using (var db = Open())
            {
                // Get expects the level and its size row to exist; Category doubles as the
                // geometry type.
                Levels row = db.Get<Levels>(levelId);
                GeometrySizes size = db.Get<GeometrySizes>(row.GeometryId);
                var level = new Level
                {
                    Id = row.Id,
                    Category = row.Category,
                    Difficulty = row.Difficulty,
                    TwoStarTime = row.TwoStarTime,
                    ThreeStarTime = row.ThreeStarTime,
                    BestTime = row.BestTime,
                    HighScore = row.HighScore,
                    StarCount = row.StarCount,
                    IsCompleted = row.IsCompleted,
                    WarpUsed = row.WarpUsed,
                    BoltUsed = row.BoltUsed,
                    Geometry = new Geometry
                    {
                        GeometryType = (Geometries)row.Category,
                        GeometryId = row.GeometryId,
                        Dimensions = new Vector3(size.DimX, size.DimY, size.DimZ),
                    },
                    Assets = new LevelAssets(),
                };
                // Ordering by Sequence keeps PointerTransforms in path order. For single-valued
                // types, a later row of the same type replaces an earlier one, and bolts and
                // pointers accumulate in their lists.
                foreach (Assets asset in db.Table<Assets>().Where(a => a.LevelId == levelId).OrderBy(a => a.Sequence))
                {
                    var place = new GeoTransform
                    {
                        GeoPosition = new Vector3(asset.PosX, asset.PosY, asset.PosZ),
                        GeoRotation = Quaternion.Euler(asset.RotX, asset.RotY, asset.RotZ),
                        Side = (Sides)asset.Side,
                    };
                    switch ((LevelAssetTypes)asset.AssetType)
                    {
                        case LevelAssetTypes.PlayerStart: level.Assets.PlayerStartTransform = place; break;
                        case LevelAssetTypes.Flag: level.Assets.FlagTransform = place; break;
                        case LevelAssetTypes.Bolt: level.Assets.BoltTransforms.Add(place); break;
                        case LevelAssetTypes.Pointer: level.Assets.PointerTransforms.Add(place); break;
                        case LevelAssetTypes.WarpStart: level.Assets.WarpStartTransform = place; break;
                        case LevelAssetTypes.WarpDestination: level.Assets.WarpDestinationTransform = place; break;
                        case LevelAssetTypes.WarpedPlayerDestination: level.Assets.WarpedPlayerDestinationTransform = place; break;
                        case LevelAssetTypes.WarpedPlayerRollout: level.Assets.WarpedPlayerRolloutTransform = place; break;
                    }
                }
                return level;
            }
        }

        // the level's results at the finish (and a bolt used)
        public static void SetLevelValues(Level level)
        {
            using (var db = Open())
            {
                // Only the results and the warp and bolt flags are written back. Category,
                // difficulty and star times stay as they are.
                Levels row = db.Get<Levels>(level.Id);
                row.BestTime = level.BestTime;
                row.HighScore = level.HighScore;
                row.StarCount = level.StarCount;
                row.IsCompleted = level.IsCompleted;
                row.WarpUsed = level.WarpUsed;
                row.BoltUsed = level.BoltUsed;
                db.Update(row);
            }
        }

        // a level's category (0 when there is no such level)
        public static int GetLevelCategoryId(int levelId)
        {
            using (var db = Open())
            {
                // Find returns null for a missing row instead of failing, which is what gives the
                // 0.
                Levels row = db.Find<Levels>(levelId);
                return row == null ? 0 : row.Category;
            }
        }

        // pointer sets and warps left
        public static int GetPointerCount()
        {
            return GetSettings().PointerCount;
        }

        public static int GetWarpCount()
        {
            return GetSettings().WarpCount;
        }

        public static void SetPointerCountMinus1()
        {
            // Lowers the stored count by one with no check here, so the caller decides when a
            // pointer set may be used.
            UpdateSettings(s => s.PointerCount--);
        }

        public static void SetWarpCountMinus1()
        {
            UpdateSettings(s => s.WarpCount--);
        }

        // 0 standard, 1 perspective
        public static void SetCameraMode(int cameraMode)
        {
            UpdateSettings(s => s.CameraMode = cameraMode);
            // The int is cast straight to CameraModes, as stored.
            GameValues.CameraMode = (CameraModes)cameraMode;
        }

        // tutorials: a tutorial watched, and the list of them into GameValues
        public static void SetTutorialStatus(int tutorialId)
        {
            using (var db = Open())
            {
                Tutorials tutorial = db.Get<Tutorials>(tutorialId);
                tutorial.HasWatched = true;
                db.Update(tutorial);
            }
            // Reloads the list, so GameValues reflects the tutorial just marked as watched.
            LoadTutorialStatus();
        }

        public static void LoadTutorialStatus()
        {
            using (var db = Open())
            {
                // Ordered by id, so the list follows TutorialModes order.
                GameValues.TutorialStatusList = db.Table<Tutorials>().OrderBy(t => t.Id).ToList()
                    .Select(t => new TutorialStatus { Id = t.Id, HasWatched = t.HasWatched }).ToList();
            }
            // All is true on an empty list, so with no tutorial rows every tutorial counts as
            // watched.
            GameValues.AllTutorialsWatched = GameValues.TutorialStatusList.All(t => t.HasWatched);
        }
    }
}
