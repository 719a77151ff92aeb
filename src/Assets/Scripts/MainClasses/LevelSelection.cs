namespace Brirovex
{
    /// <summary>
    /// One level on a category's map (from SqliteMethods.GetLevelSelection).
    /// </summary>
    public class LevelSelection
    {
        // global level id, passed on as GameValues.LoadLevelId
        public int Id { get; set; }
        // the Geometries value of its shape
        public int Category { get; set; }
        public bool IsCompleted { get; set; }
        public int StarCount { get; set; }
        public bool WarpUsed { get; set; }
        // the level that must be completed first, 0 for none
        public int ReqLvlId { get; set; }
        public int Difficulty { get; set; }
    }
}
