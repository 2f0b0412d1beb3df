/*
 * Enums naming card animation easing curves, animation kinds and playback states; the Count member
 * of CardAnimationType equals the number of members before it.
 */
using UnityEngine;

public enum AnimationCurveType
{
    EASE_IN_OUT,
    EASE_IN,
    EASE_OUT,
    LINEAR
}

public enum CardAnimationType
{
    FLIP_REVEAL_SIMPLE,
    FLIP_HIDE_SIMPLE,
    FLIP_REVEAL_JUMP,
    FLIP_HIDE_JUMP,
    Count
}

public enum CardAnimationState
{
    INIT,
    PLAYING,
    PAUSED,
    DONE
}
