/*
 * Names the kinds of audio transition between the intro, menus and levels.
 */
using UnityEngine;
using UnityEngine.Audio;

namespace Brirovex
{
    public enum AudioTransitionModes
    {
        None,
        Intro,
        MenuToLevel,
        LevelToMenu,
        LevelToLevel,
    }
}
