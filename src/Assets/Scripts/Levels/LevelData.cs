using System.Collections.Generic;
using UnityEngine;

namespace Brirovex
{
    /// <summary>
    /// A level as it is played: its record, its geometry and the places of its assets.
    /// </summary>
    public class Level
    {
        public int Id;
        public int Category;
        public int Difficulty;
        public float TwoStarTime;
        public float ThreeStarTime;
        public float BestTime;
        public float HighScore;
        public int StarCount;
        public bool IsCompleted;
        public bool WarpUsed;
        public bool BoltUsed;

        public Geometry Geometry;
        public LevelAssets Assets;
    }

    /// <summary>
    /// The shape of a level and its size variant (GeometryId) with its dimensions.
    /// </summary>
    public class Geometry
    {
        public Geometries GeometryType;
        public int GeometryId;
        public Vector3 Dimensions;
    }

    /// <summary>
    /// Where the level's assets are: the player's start, the flag, the bolts, the pointer path and the warp.
    /// </summary>
    public class LevelAssets
    {
        public GeoTransform PlayerStartTransform;
        public GeoTransform FlagTransform;
        public List<GeoTransform> BoltTransforms = new List<GeoTransform>();
        public List<GeoTransform> PointerTransforms = new List<GeoTransform>();
        public GeoTransform WarpStartTransform;
        public GeoTransform WarpDestinationTransform;
        public GeoTransform WarpedPlayerDestinationTransform;
        public GeoTransform WarpedPlayerRolloutTransform;
    }

    /// <summary>
    /// A place on the geometry: position, rotation and the side it is on.
    /// </summary>
    public class GeoTransform
    {
        public Vector3 GeoPosition;
        public Quaternion GeoRotation;
        public Sides Side;
    }

    /// <summary>
    /// The kinds of level assets in the database.
    /// </summary>
    public enum LevelAssetTypes
    {
        PlayerStart,
        Flag,
        Bolt,
        Pointer,
        WarpStart,
        WarpDestination,
        WarpedPlayerDestination,
        WarpedPlayerRollout
    }

    /// <summary>
    /// A tutorial (its id is a TutorialModes value) and whether it has been watched.
    /// </summary>
    public class TutorialStatus
    {
        public int Id;
        public bool HasWatched;
    }

    /// <summary>
    /// The physics layers the game puts objects on.
    /// </summary>
    public enum GamePhysicsLayers
    {
        LevelDimmed = 8
    }
}
