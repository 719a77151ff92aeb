using UnityEngine;
using UnityEngine.UI;

namespace Brirovex
{
    /// <summary>
    /// Static helpers shared by the scenes.
    /// </summary>
    public static class GameMethods
    {
        public static Color GetBlueThemeColor()
        {
            return new Color(0f, 0.6f, 1f, 1f);
        }

        // player and icon colours
        public static Color GetGameColor(GameColors gameColor)
        {
            switch (gameColor)
            {
                case GameColors.Red: return new Color(0.9f, 0.15f, 0.15f, 1f);
                case GameColors.Orange: return new Color(1f, 0.5f, 0f, 1f);
                case GameColors.Purple: return new Color(0.6f, 0.2f, 0.9f, 1f);
                case GameColors.Gold: return new Color(1f, 0.84f, 0f, 1f);
                case GameColors.Pink: return new Color(1f, 0.4f, 0.7f, 1f);
                case GameColors.Green: return new Color(0.2f, 0.8f, 0.2f, 1f);
                case GameColors.Grey: return new Color(0.5f, 0.5f, 0.5f, 1f);
                default: return GetBlueThemeColor();
            }
        }

        // the sound button's icon for a volume: full, low or off
        public static Sprite GetSoundSprite(float volume)
        {
            if (volume <= 0f)
                return Resources.Load<Sprite>("Sprites/UI/Round_SoundOff");
            if (volume < 1f)
                return Resources.Load<Sprite>("Sprites/UI/Round_SoundLow");
            return Resources.Load<Sprite>("Sprites/UI/Round_SoundOn");
        }

        // the sound button steps the volume from full to low to off, and back to full; the level is saved
        public static void SetSoundVolume()
        {
            float volume;
            if (GameValues.SoundVolume >= 1f)
                volume = 0.5f;
            else if (GameValues.SoundVolume > 0f)
                volume = 0f;
            else
                volume = 1f;
            SqliteMethods.SetSoundVolume(volume);
        }

        public static Sprite GetInputSprite(InputModes inputMode)
        {
            return Resources.Load<Sprite>("Sprites/UI/Round_" + inputMode);
        }

        // the small maze picture of a shape shown in the level selection map
        public static Sprite GetMazeSprite(Geometries geometry)
        {
            return Resources.Load<Sprite>("Sprites/Mazes/Maze_" + geometry);
        }

        public static string GetRateGameUrl()
        {
            return "http://gamestudio.example/brirovex/rate/";
        }

        // delta is the swipe's start minus its current position: a finger dragged left (x > 0) turns to the
        // page on the Right, dragged right to the Left; vertically, dragged down (y > 0) is Up, dragged up Down
        public static MoveDirections GetSwipeDirection(Vector2 delta, bool horizontal)
        {
            float value = horizontal ? delta.x : delta.y;
            if (value > 0f)
                return horizontal ? MoveDirections.Right : MoveDirections.Up;
            if (value < 0f)
                return horizontal ? MoveDirections.Left : MoveDirections.Down;
            return MoveDirections.None;
        }

        // the level's title: its shape and its number on the shape's map
        public static string GetLevelText(Geometries geometry, int levelId)
        {
            int number = SqliteMethods.GetLevelSelection((int)geometry).FindIndex(level => level.Id == levelId) + 1;
            return geometry + " " + number;
        }

        // a warp (its renderers) in the game colour
        public static void SetWarpColor(GameObject warp)
        {
            Color color = GetGameColor(GameValues.GameColor);
            foreach (Renderer renderer in warp.GetComponentsInChildren<Renderer>(true))
                renderer.material.color = color;
        }

        // a control's image or text in a game colour, keeping its transparency
        public static void SetComponentColor(RectTransform component, GameColors gameColor)
        {
            Color color = GetGameColor(gameColor);
            Graphic graphic = component.GetComponent<Graphic>();
            color.a = graphic.color.a;
            graphic.color = color;
        }

        // the dominant direction of a joystick vector, None inside the dead zone; invert turns it round
        public static MoveDirections GetMoveDirection(Vector3 vector, float deadZone, bool invert)
        {
            if (Mathf.Abs(vector.x) <= deadZone && Mathf.Abs(vector.y) <= deadZone)
                return MoveDirections.None;
            if (invert)
                vector = -vector;
            if (Mathf.Abs(vector.x) > Mathf.Abs(vector.y))
                return vector.x > 0f ? MoveDirections.Right : MoveDirections.Left;
            return vector.y > 0f ? MoveDirections.Up : MoveDirections.Down;
        }

        public static bool V3Equal(Vector3 a, Vector3 b, float tolerance)
        {
            return Vector3.Distance(a, b) <= tolerance;
        }

        // down to the last 10
        public static int RoundTo10(int value)
        {
            return value - value % 10;
        }

        // the level's button icons, on or off
        public static Sprite GetExploreSprite(bool on)
        {
            return GetToggleSprite("Explore", on);
        }

        public static Sprite GetSpinSprite(bool on)
        {
            return GetToggleSprite("Spin", on);
        }

        public static Sprite GetPanSprite(bool on)
        {
            return GetToggleSprite("Pan", on);
        }

        public static Sprite GetBoltSprite(bool on)
        {
            return GetToggleSprite("Bolt", on);
        }

        private static Sprite GetToggleSprite(string name, bool on)
        {
            return Resources.Load<Sprite>("Sprites/UI/Round_" + name + (on ? "On" : "Off"));
        }
    }
}
