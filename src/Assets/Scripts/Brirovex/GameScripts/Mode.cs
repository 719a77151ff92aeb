/*
 * Holds the mode enums for camera projection, screen fitting, input device, tutorial stage,
 * level-selection view, placement context and distribution platform. Every member here is numbered
 * implicitly from 0, so inserting or reordering members changes the integer value of each member
 * that follows.
 */
using UnityEngine;

namespace Brirovex
{
    public enum CameraModes
    {
        Orthographic,
        Perspective
    }
    public enum ScreenModes
    {
        Exact,
        Truncated,
        Stretched
    }
    public enum InputModes
    {
        Accelerometer,
        Touch,
        MouseAndKey,
        Xbox,
        PlayStation
    }
    public enum TutorialModes
    {
        Scene,
        Objective,
        Controls,
        Explore,
        Pointer,
        Warp
    }
    public enum LevelSelectionModes
    {
        Category,
        Map
    }
    public enum PlacementContext
    {
        Tutorial,
        MainMenu,
        LevelSelection,
        Level,
        LevelAnimation
    }
    public enum Distributors
    {
        /// <summary>
        /// These nine members take 0 to 8, so Windows is 9, Linux 10 and Mac 11.
        /// </summary>
        IOS, GooglePlay, Amazon, CloudMoolah, Xaiomi, Samsung, UDP, Huawei, Chuizi,
        Windows,
        Linux,
        Mac
    }
}
