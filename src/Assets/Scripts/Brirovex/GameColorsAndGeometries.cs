// ReSharper disable All
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Brirovex
{
    /// <summary>
    /// Numbered 0 to 7 in declaration order.
    /// </summary>
    public enum GameColors
    {
        Red,
        Orange,
        Purple,
        Gold,
        Pink,
        Green,
        Blue,
        Grey
    }
    public enum Geometries
    {
        /// <summary>
        /// Numbering starts at 2, so Disc through Pyramid take 3 to 7. None follows Pyramid and
        /// equals 8.
        /// </summary>
        Plane = 2,
        Disc, // Value: 3
        Cube, // Value: 4
        Cylinder, // Value: 5
        Sphere, // Value: 6
        Pyramid, // Value: 7
        None
    }
}
