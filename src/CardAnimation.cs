/*
 * Drives a card's transform through a queue of timed pose targets. The static factories build a
 * CardAnimation with one or two keyframes and the card's GameObject. The caller then calls Play
 * and passes Update the seconds elapsed each frame. Update takes keyframes one at a time and
 * blends position and euler angles from the pose the card had when that keyframe began toward its
 * target, along a curve taken from GameState, then snaps to the target. When no keyframes remain
 * it can queue a follow-up event for the card, and it marks itself DONE.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One target pose for a card: where it should end up, which euler angles it should reach, the
/// easing curve, and how many seconds the move takes.
/// </summary>
public class CardAnimationKeyframe
{
    public Vector3 Position;
    public Vector3 Rotation; //Store euler angle rotations
    public Vector3 RotationDirections;
    public AnimationCurveType CurveType;
    public float Duration;

}

public class CardAnimation
{
    /// <summary>
    /// Consumed front to back by Update. Keyframes added after the state reaches DONE are never
    /// played, because Update only acts while PLAYING.
    /// </summary>
    public Queue<CardAnimationKeyframe> KeyFrames = new Queue<CardAnimationKeyframe>();
    public GameObject CardObject;
    public bool PlayParticles;
    public float time = 0f;
    public float timeInFrame = 0f;
    /// <summary>
    /// Start pose of the current keyframe. The factories fill these, but Update overwrites both
    /// with the card's live transform each time it dequeues a keyframe, so each leg starts from
    /// wherever the card really is.
    /// </summary>
    public Vector3 LastPosition;
    public Vector3 LastRotation;
    public CardAnimationType Type;
    public CardAnimationKeyframe CurrentFrame;
    public CardAnimationState CurrentState;
    /// <summary>
    /// Queued with the card's BaseCard once every keyframe has played; NONE suppresses it.
    /// </summary>
    public QueuedEventManager.QueuedEventType AfterEventType;

    public void Play()
    {
        this.CurrentState = CardAnimationState.PLAYING;
    }

    public void Unpause()
    {
        CurrentState = CardAnimationState.PLAYING;
    }

    /// <summary>
    /// Update ignores every state but PLAYING, so timeInFrame and the current keyframe stay frozen
    /// until Unpause or Play, which resume mid-blend.
    /// </summary>
    public void Pause()
    {
        CurrentState = CardAnimationState.PAUSED;
    }

    /// <summary>
    /// Ends at once: remaining keyframes stay queued, the card keeps its current pose, and
    /// AfterEventType is not queued, because only Update's empty-queue path queues it.
    /// </summary>
    public void Stop()
    {
        CurrentState = CardAnimationState.DONE;
    }

	/// <summary>
	/// A call that finishes a keyframe only snaps the card into place; the empty-queue check, event
	/// and DONE come on the next call. Example with two 0.5 s keyframes and 0.25 s steps: calls 1–2
	/// play the first, calls 3–4 the second, and call 5 queues the event and sets DONE.
	/// </summary>
	public void Update(float deltaTime)
    {
        if (this.CurrentState == CardAnimationState.PLAYING)
        {
            if (this.CurrentFrame == null)
            {
                if (this.KeyFrames.Count > 0)
                {
                    // Snapshotting the live transform here, rather than reusing the previous
                    // target, means a card moved by other code between keyframes blends from its
                    // real pose.
                    this.CurrentFrame = this.KeyFrames.Dequeue();
                    this.timeInFrame = 0f;
                    this.LastPosition = this.CardObject.transform.position;
                    this.LastRotation = this.CardObject.transform.eulerAngles;
                } else
                {
                    if (this.AfterEventType != QueuedEventManager.QueuedEventType.NONE)
                    {
                        // Needs a CardBehaviour on CardObject; the payload is its BaseCard, not
                        // the behaviour.
                        QueuedEventManager.QueueEvent(this.AfterEventType, "card", this.CardObject.GetComponent<CardBehaviour>().Card);
                    }
                    this.CurrentState = CardAnimationState.DONE;
                    return;
                }
            }

            time += deltaTime;
            timeInFrame += deltaTime;

            // A frame with Duration 0 skips the lerp and is cleared in the same call, where the card
            // is set to its target.
            if (timeInFrame <= this.CurrentFrame.Duration)
            {
                // Linear is the fallback, so a CurveType reaching the default branch blends
                // linearly.
                AnimationCurve curve = GameState.Instance.LinearCurve;
                switch (this.CurrentFrame.CurveType)
                {
                    case AnimationCurveType.EASE_IN_OUT:
                        curve = GameState.Instance.EaseInOutCurve;
                        break;
                    case AnimationCurveType.EASE_IN:
                        curve = GameState.Instance.EaseInCurve;
                        break;
                    case AnimationCurveType.EASE_OUT:
                        curve = GameState.Instance.EaseOutCurve;
                        break;
                    case AnimationCurveType.LINEAR:
                        curve = GameState.Instance.LinearCurve;
                        break;
                    default:
                        break;
                }
                // Example: with Duration .5 and timeInFrame .25 the curve is sampled at 0.5. The
                // overshooting last step is not lerped; the card is set to the target below.
                this.CardObject.transform.position = Vector3.Lerp(this.LastPosition, this.CurrentFrame.Position, curve.Evaluate(timeInFrame / this.CurrentFrame.Duration));
                // Euler angles are lerped component by component, so the angle travels numerically
                // from start to target: from Y 0 to Y 180 it passes Y 90 when the curve returns
                // 0.5.
                this.CardObject.transform.eulerAngles = Vector3.Lerp(this.LastRotation, this.CurrentFrame.Rotation, curve.Evaluate(timeInFrame / this.CurrentFrame.Duration));
            }

            if (this.timeInFrame >= this.CurrentFrame.Duration)
            {
                this.CardObject.transform.position = this.CurrentFrame.Position;
                this.CardObject.transform.eulerAngles = this.CurrentFrame.Rotation;
                // Clearing the frame is what makes the next call dequeue the following keyframe.
                this.CurrentFrame = null;
            }
        }
    }

    /// <summary>
    /// Tosses the card 5 up and 5 toward negative Z while turning to Y 90 over 0.5 s with ease-in.
    /// It then drops back to its exact starting position at Y 180 with ease-out, one second in all.
    /// Example: from (1, 0, 0) the toss point is (1, 5, -5).
    /// </summary>
    public static CardAnimation FlipHideJump(CardBehaviour Card)
    {
        
		Vector3 CurrentPosition = Card.gameObject.transform.position,
            TossPosition = CurrentPosition + new Vector3(0, 5f, -5f),
            RestPosition = CurrentPosition;

        CardAnimation Anim = new CardAnimation {
			Type = CardAnimationType.FLIP_HIDE_JUMP,
			LastPosition = CurrentPosition,
			LastRotation = Card.gameObject.transform.eulerAngles,
        };
		CardAnimationKeyframe Keyframe1 = new CardAnimationKeyframe {
			Position = TossPosition,
			Rotation = new Vector3(0f, 90f, 0f),
			RotationDirections = new Vector3(0f, 1f, 0f),
			Duration = .5f,
			CurveType = AnimationCurveType.EASE_IN,
		};
		CardAnimationKeyframe Keyframe2 = new CardAnimationKeyframe {
			Position = RestPosition,
			Rotation = new Vector3(0f, 180f, 0f),
			RotationDirections = new Vector3(0f, 1f, 0f),
			Duration = .5f,
			CurveType = AnimationCurveType.EASE_OUT
		};
		Anim.KeyFrames.Enqueue(Keyframe1);
		Anim.KeyFrames.Enqueue(Keyframe2);
		Anim.CardObject = Card.gameObject;
		return Anim;
    }

    /// <summary>
    /// The same toss as FlipHideJump, but it ends at Y 0 and lands 0.05 further along negative Z. A
    /// card at z 0 rests at -0.05, and a second reveal from there rests at -0.1.
    /// </summary>
    public static CardAnimation FlipRevealJump(CardBehaviour Card)
    {
        Vector3 CurrentPosition = Card.gameObject.transform.position,
            TossPosition = CurrentPosition + new Vector3(0, 5f, -5f),
            RestPosition = CurrentPosition + new Vector3(0f, 0f, -.05f);

        CardAnimation Anim = new CardAnimation
        {
            Type = CardAnimationType.FLIP_REVEAL_JUMP,
            LastPosition = CurrentPosition,
            LastRotation = Card.gameObject.transform.eulerAngles,
        };
        CardAnimationKeyframe Keyframe1 = new CardAnimationKeyframe
        {
            Position = TossPosition,
            Rotation = new Vector3(0f, 90f, 0f),
            RotationDirections = new Vector3(0f, 1f, 0f),
            Duration = .5f,
            CurveType = AnimationCurveType.EASE_IN,
        };
        CardAnimationKeyframe Keyframe2 = new CardAnimationKeyframe
        {
            Position = RestPosition,
            Rotation = new Vector3(0f, 0f, 0f),
            RotationDirections = new Vector3(0f, 1f, 0f),
            Duration = .5f,
            CurveType = AnimationCurveType.EASE_OUT
        };
        Anim.KeyFrames.Enqueue(Keyframe1);
        Anim.KeyFrames.Enqueue(Keyframe2);
        Anim.CardObject = Card.gameObject;
        return Anim;
    }

    /// <summary>
    /// A smaller, quicker FlipRevealJump: toss offset (0, 2, -2), 0.3 s per leg, same 0.05 landing
    /// offset. It carries the same FLIP_REVEAL_JUMP Type, so checks on Type cannot tell the two
    /// apart.
    /// </summary>
    public static CardAnimation FlipRevealJumpTokenStyle(CardBehaviour Card)
    {
        Vector3 CurrentPosition = Card.gameObject.transform.position,
            TossPosition = CurrentPosition + new Vector3(0, 2f, -2f),
            RestPosition = CurrentPosition + new Vector3(0f, 0f, -.05f);

        CardAnimation Anim = new CardAnimation
        {
            Type = CardAnimationType.FLIP_REVEAL_JUMP,
            LastPosition = CurrentPosition,
            LastRotation = Card.gameObject.transform.eulerAngles,
        };
        CardAnimationKeyframe Keyframe1 = new CardAnimationKeyframe
        {
            Position = TossPosition,
            Rotation = new Vector3(0f, 90f, 0f),
            RotationDirections = new Vector3(0f, 1f, 0f),
            Duration = .3f,
            CurveType = AnimationCurveType.EASE_IN,
        };
        CardAnimationKeyframe Keyframe2 = new CardAnimationKeyframe
        {
            Position = RestPosition,
            Rotation = new Vector3(0f, 0f, 0f),
            RotationDirections = new Vector3(0f, 1f, 0f),
            Duration = .3f,
            CurveType = AnimationCurveType.EASE_OUT
        };
        Anim.KeyFrames.Enqueue(Keyframe1);
        Anim.KeyFrames.Enqueue(Keyframe2);
        Anim.CardObject = Card.gameObject;
        return Anim;
    }

    /// <summary>
    /// Turns the card in place to 0 degrees around Y over one second.
    /// </summary>
    public static CardAnimation FlipRevealSimple(CardBehaviour Card)
    {
        CardAnimation Anim = new CardAnimation
        {
            Type = CardAnimationType.FLIP_REVEAL_SIMPLE,
            LastPosition = Card.gameObject.transform.position,
            LastRotation = Card.gameObject.transform.eulerAngles,
        };
        CardAnimationKeyframe Keyframe1 = new CardAnimationKeyframe
        {
            Position = Card.gameObject.transform.position,
            Rotation = new Vector3(0f, 0f, 0f),
            RotationDirections = new Vector3(0f, 1f, 0f),
            Duration = 1f,
            CurveType = AnimationCurveType.EASE_IN_OUT,
        };
        Anim.KeyFrames.Enqueue(Keyframe1);
        Anim.CardObject = Card.gameObject;
        return Anim;
    }

    /// <summary>
    /// Turns the card in place to Y 180 over one second with ease-in-out, keeping its position.
    /// </summary>
    public static CardAnimation FlipHideSimple(CardBehaviour Card)
    {
        CardAnimation Anim = new CardAnimation
        {
            Type = CardAnimationType.FLIP_HIDE_SIMPLE,
            LastPosition = Card.gameObject.transform.position,
            LastRotation = Card.gameObject.transform.eulerAngles,
        };
        CardAnimationKeyframe Keyframe1 = new CardAnimationKeyframe
        {
            Position = Card.gameObject.transform.position,
            Rotation = new Vector3(0f, 180f, 0f),
            RotationDirections = new Vector3(0f, 1f, 0f),
            Duration = 1f,
            CurveType = AnimationCurveType.EASE_IN_OUT,
        };
        Anim.KeyFrames.Enqueue(Keyframe1);
        Anim.CardObject = Card.gameObject;
        return Anim;
    }
}
