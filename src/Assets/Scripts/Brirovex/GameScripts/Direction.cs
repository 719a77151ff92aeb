/*
 * Enumerates move directions, the three axes and six sides; None closes the direction and side
 * lists.
 */
using UnityEngine;

namespace Brirovex
{
    public enum MoveDirections
    {
        Up,
        Down,
        Left,
        Right,
        /// <summary>
        /// Equals 4, after the four real directions.
        /// </summary>
        None
    }
    public enum Axis
    {
        X,
        Y,
        Z
    }
    public enum Sides
    {
        Front,
        Back,
        Left,
        Right,
        Top,
        Bottom,
        None
    }
}
