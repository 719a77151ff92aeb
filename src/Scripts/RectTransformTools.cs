/*
 * Extension methods that snap a RectTransform's anchors, or its pivot, to one of a few fixed
 * points chosen by the two preset enums.
 */
using UnityEngine;

namespace Brirovex
{
    public enum AnchorPresets
    {
        MiddleLeft,
        MiddleRight,
        BottomRight
    }

    public enum PivotPresets
    {
        MiddleLeft,
        MiddleCenter
    }

    /// <summary>
    /// Places a RectTransform's anchors and pivot at a preset point of its parent and of itself.
    /// </summary>
    public static class RectTransformTools
    {
        public static void SetAnchor(this RectTransform source, AnchorPresets align)
        {
            // In every case anchorMin equals anchorMax, so the rect is anchored to a single point
            // of its parent and keeps its size instead of stretching; a value outside the enum
            // leaves the anchors unchanged.
            switch (align)
            {
                case AnchorPresets.MiddleLeft:
                    source.anchorMin = new Vector2(0f, 0.5f);
                    source.anchorMax = new Vector2(0f, 0.5f);
                    break;
                case AnchorPresets.MiddleRight:
                    source.anchorMin = new Vector2(1f, 0.5f);
                    source.anchorMax = new Vector2(1f, 0.5f);
                    break;
                case AnchorPresets.BottomRight:
                    source.anchorMin = new Vector2(1f, 0f);
                    source.anchorMax = new Vector2(1f, 0f);
                    break;
            }
        }

        public static void SetPivot(this RectTransform source, PivotPresets preset)
        {
            // The pivot is in the rect's own normalized space: (0, 0.5) is the middle of its left
            // edge and (0.5, 0.5) is its centre.
            switch (preset)
            {
                case PivotPresets.MiddleLeft:
                    source.pivot = new Vector2(0f, 0.5f);
                    break;
                case PivotPresets.MiddleCenter:
                    source.pivot = new Vector2(0.5f, 0.5f);
                    break;
            }
        }
    }
}
