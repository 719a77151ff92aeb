namespace Brirovex
{
    /// <summary>
    /// One shape category of the level selection carousel, with its progress (from SqliteMethods.GetLevelCategories).
    /// </summary>
    public class LevelCategory
    {
        // the Geometries value of the shape
        public int Id { get; set; }
        public int LevelCount { get; set; }
        public int CompCount { get; set; }
        public int StarCount { get; set; }
        // sum of the high scores of its levels
        public float TotalScore { get; set; }
        public bool IsLocked { get; set; }
    }
}
