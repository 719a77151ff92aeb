/*
 * Names eight level music tracks, numbered 0 to 7 in declaration order.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
// ReSharper disable All

namespace Brirovex
{
    public enum LevelAudioClips
    {
        Bobber,
        ChillingOasis,
        DeepSea,
        EndlessJourney,
        Evolve,
        Gapman,
        Planets,
        SpaceCube
    }
}
