/*
 * Lists button animation effects and button sound choices; only the animation list has a None
 * value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Brirovex
{
    public enum ButtonAnimationEffects
    {
        None,
        Pop,
        Wiggle,
        Jiggle,
        Vibrate,
        TederToder,
        Appear
    }
    public enum ButtonAudioEffects
    {
        Sound1,
        Sound2,
        Sound3,
        Sound4,
        Sound5
    }
}
