/*
 * Lets a player drag a card sideways to tilt it into a left or right choice, and plays queued
 * animations on it. Update runs the animation queue through Animate, and a held card follows the
 * mouse only while nothing is animating. OnGUI records the horizontal drag, and RotateByMouse
 * turns it into an angle around GameState's anchor and flags a drop zone. OnMouseUp then either
 * resolves the card or puts it back at its resting pose. A resolved card is marked dead and falls,
 * spinning, until it queues a fell-off-screen event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CardBehaviour : MonoBehaviour
{
    public BaseCard Card;
    public bool IsInventory = false;
    public bool IsDead = false;
    public bool IsFalling = false;
    /// <summary>
    /// Picks the spin direction while falling; RIGHT negates the rotation.
    /// </summary>
    public CardResolutions FallResolution = CardResolutions.NONE;

    public GameObject BorderTop;
    public GameObject BorderBottom;
    public GameObject BorderLeft;
    public GameObject BorderRight;
    public GameObject BorderTopLeft;
    public GameObject BorderTopRight;
    public GameObject BorderBottomLeft;
    public GameObject BorderBottomRight;
    public GameObject CardFront;

    /// <summary>
    /// Seconds of falling before CardFellOffScreen is queued; counted down only while IsDead and
    /// IsFalling.
    /// </summary>
    public float TimeUntilRemoveFallen = 2.0f;
    public Vector3 TargetRotation;
    public Vector3 TargetPosition;
    public Queue<CardAnimation> AnimationQueue = new Queue<CardAnimation>();
    public CardAnimation CurrentAnimation = null;
    public ParticleSystem Particles;
    public bool IsAnimating = false;

    /// <summary>
    /// Pose recorded when an animation finishes. Tilting and cancelled drags always restart from
    /// it, so the tilt never accumulates.
    /// </summary>
    public Vector3 RestingPosition;
    public Vector3 RestingRotation;
    public bool MouseIsIn = false;
    public bool MouseHasGotMe = false;
    public float FallSpeed = 20.0f;
    public float FallRotSpeed = 180f;
    public float StartMouseX = -1;
    /// <summary>
    /// int.MaxValue marks no sample since the grab, and TrackMouse then takes StartMouseX from the
    /// first position it sees. The == test compares as float on both sides, so the sentinel still
    /// matches after being stored in a float.
    /// </summary>
    public float LastMouseX = int.MaxValue;
    public float MouseAxis = 0.0f;
    /// <summary>
    /// Degrees of tilt for a drag across the full screen width; RotationThreshold is the tilt in
    /// degrees that enters a drop zone.
    /// </summary>
    public float MaxRotation = 45.0f;
    public float TargetMouseAngle = 0.0f;
    public float CurrentMouseAngle = 0.0f;
    public float RotationThreshold = 2.0f;
    public bool LeftDropzone;
    public bool RightDropzone;

    // Use this for initialization
    void Start()
    {

    }

    public void SetCard(BaseCard card)
    {
        Card = card;
        TextureInfo Info = card.TextureInfo;
        MeshRenderer FrontRenderer = CardFront.GetComponent<MeshRenderer>();
        FrontRenderer.material.SetTexture("_MainTex", Info.texture);   //Set texture to a portion of sprite sheet
        FrontRenderer.material.SetTextureOffset("_MainTex", Info.uv);  //Set UV bottom left
        FrontRenderer.material.SetTextureScale("_MainTex", Info.scale);   //Set UV scale
        
        //Particles
        ParticleSystemRenderer ParticleRenderer = Particles.GetComponent<ParticleSystemRenderer>();
        ParticleRenderer.material = card.ParticleMaterial;
    }

    public void QueueAnimation(CardAnimation newAnimation, QueuedEventManager.QueuedEventType eventType, bool playParticles)
    {
        newAnimation.AfterEventType = eventType;
        newAnimation.PlayParticles = playParticles;
        AnimationQueue.Enqueue(newAnimation);
    }

    /// <summary>
    /// Leaves PlayParticles as already set on the animation; the one-argument overload below also
    /// leaves AfterEventType untouched.
    /// </summary>
    public void QueueAnimation(CardAnimation newAnimation, QueuedEventManager.QueuedEventType eventType)
    {
        newAnimation.AfterEventType = eventType;
        AnimationQueue.Enqueue(newAnimation);
    }

    public void QueueAnimation(CardAnimation newAnimation)
    {
        AnimationQueue.Enqueue(newAnimation);
    }

	/// <summary>
	/// Runs one animation at a time. After CardAnimation.Update reports DONE, the next call plays
	/// particles if asked, clears the animation and records the resting pose. The call after that
	/// dequeues the next animation and plays its first step at once. A PAUSED animation stays
	/// current and holds the queue, since neither branch handles it.
	/// </summary>
	public void Animate()
    {
		if(this.CurrentAnimation == null && AnimationQueue.Count > 0)
        {
            this.CurrentAnimation = AnimationQueue.Dequeue();
            this.CurrentAnimation.Play();
        }
        
        //Animate the object using the object's parent script
        if (this.CurrentAnimation != null)
        {
            this.IsAnimating = true;
            // Cleared on each animating frame so a hover from before the animation cannot start a
            // grab; OnMouseEnter and OnMouseOver ignore the pointer while IsAnimating holds.
            this.MouseIsIn = false;
            if (this.CurrentAnimation.CurrentState == CardAnimationState.PLAYING)
            {
                this.CurrentAnimation.Update(Time.deltaTime);
            } else if (this.CurrentAnimation.CurrentState == CardAnimationState.DONE)
            {
                if (this.CurrentAnimation.PlayParticles)
                {
                    this.Particles.Play();
                }
                this.CurrentAnimation = null;
                this.RestingPosition = gameObject.transform.position;
                this.RestingRotation = gameObject.transform.eulerAngles;
            }
        } else
        {
            // Drops only once nothing is current and the queue is empty, so it stays true during
            // the frame that clears a finished animation.
            this.IsAnimating = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!this.IsDead)
        {
            this.Animate();

            if (!IsAnimating)
            {
                if (this.MouseHasGotMe)
                {
                    this.RotateByMouse();
                }
            }

        } else if (this.IsFalling)
        {
            float dir = FallRotSpeed * Time.deltaTime;

            if (this.FallResolution == CardResolutions.RIGHT)
            {
                dir = -dir;
            }

            // Translate defaults to local space, so as the card spins around Z its down direction
            // turns with it and the path curves. At FallSpeed 20 and 60 frames per second each
            // step is about 0.33 units.
            this.transform.Translate(new Vector3(0, -this.FallSpeed * Time.deltaTime, 0));
            this.transform.Rotate(new Vector3(0, 0, dir));
            TimeUntilRemoveFallen -= Time.deltaTime;
            if (TimeUntilRemoveFallen <= 0)
            {
                // Passes this behaviour, not its BaseCard, as "card".
                QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.CardFellOffScreen, "card", this);
            }
        }
    }

    public float getAngleFromMouseOffset()
    {
        // Example: on a 1920-pixel-wide screen a 960-pixel drag right gives 0.5 × 45 = 22.5
        // degrees, and the 2-degree threshold is crossed after about 85 pixels.
        return (MouseAxis / Screen.width) * MaxRotation;
    }

    public bool IsInLeftDropZone()
    {
        return CurrentMouseAngle <= -RotationThreshold;
    }

    public bool IsInRightDropZone()
    {
        return CurrentMouseAngle >= RotationThreshold;
    }

    public void SetDropZone(bool left, bool right)
    {
        bool oldLeft = LeftDropzone;
        bool oldRight = RightDropzone;
        LeftDropzone = left;
        RightDropzone = right;

        // Queues CardRotated only on a change, so holding the card inside one zone queues it once,
        // not every frame.
        if (oldLeft != LeftDropzone || oldRight != RightDropzone)
        {
            QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.CardRotated, "card", this);
        }
    }

    public void RotateByMouse()
    {
        CurrentMouseAngle = getAngleFromMouseOffset();
        gameObject.transform.position = RestingPosition;
        gameObject.transform.eulerAngles = RestingRotation;
        // Rotates about world Z through the anchor by the negated angle, so right and left drags
        // turn the card opposite ways.
        gameObject.transform.RotateAround(GameState.Instance.PeekRotationAnchor.transform.position, new Vector3(0, 0, 1), -CurrentMouseAngle);

        
        if (IsInLeftDropZone())
        {
            SetDropZone(true, false);
        } else if (IsInRightDropZone())
        {
            SetDropZone(false, true);
        } else
        {
            SetDropZone(false, false);
        }
    }

    void OnGUI()
    {
        if (!this.IsAnimating && !this.IsDead && !this.IsInventory)
        {
            // OnGUI can run more than once per frame; the same mouse position gives the same
            // MouseAxis, so extra calls change nothing.
            this.TrackMouse(Event.current.mousePosition);
        }
    }

    void TrackMouse(Vector2 currentMouse)
    {   
        if (!IsDead && !IsInventory)
        {
            if (MouseHasGotMe)
            {
                if (this.LastMouseX == int.MaxValue)
                {
                    this.StartMouseX = currentMouse.x;
                }
                MouseAxis = currentMouse.x - this.StartMouseX;
                this.LastMouseX = currentMouse.x;
            } else
            {
                MouseAxis = 0.0f;
            }
        }
    }

    private void OnMouseUp()
    {
        if (!IsDead && !IsInventory)
        {
            if (MouseHasGotMe)
            {
                if (LeftDropzone)
                {
                    // The dictionary carries the BaseCard and the chosen side, and FallResolution
                    // makes the fall spin match that side.
                    Dictionary<string, object> ChosenResolution = new Dictionary<string, object>();
                    ChosenResolution["card"] = Card;
                    ChosenResolution["resolution"] = CardResolutions.LEFT;
                    QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.CardResolutionChosen, ChosenResolution);
                    this.IsDead = true;
                    IsFalling = true;
                    FallResolution = CardResolutions.LEFT;
                } else if (RightDropzone)
                {
                    Dictionary<string, object> ChosenResolution = new Dictionary<string, object>();
                    ChosenResolution["card"] = Card;
                    ChosenResolution["resolution"] = CardResolutions.RIGHT;
                    QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.CardResolutionChosen, ChosenResolution);
                    this.IsDead = true;
                    IsFalling = true;
                    FallResolution = CardResolutions.RIGHT;
                } else {
                    // Released outside both zones: the card returns to its resting pose.
                    gameObject.transform.position = this.RestingPosition;
                    gameObject.transform.eulerAngles = this.RestingRotation;
                    this.CurrentMouseAngle = 0.0f;
                }
            }

            // Runs on every release. After a resolution, clearing the zone flag here queues one
            // more CardRotated.
            MouseHasGotMe = false;
            this.LastMouseX = int.MaxValue;
            this.MouseAxis = 0.0f;
            SetDropZone(false, false);
        }
    }

    private void OnMouseOver()
    {
        if (!IsDead && !this.IsAnimating && !this.IsInventory)
        {
            this.MouseIsIn = true;
        }
    }

    //If the mouse is held while the animation is done, the mouse gets control of the card
    private void OnMouseDown()
    {
        if (!this.IsDead && !this.IsInventory)
        {
            if (MouseIsIn)
            {
                MouseHasGotMe = true;
                this.LastMouseX = int.MaxValue;
                this.MouseAxis = 0.0f;
            }
        }
    }

    void OnMouseEnter()
    {
        if (!this.IsDead && !this.IsInventory && !this.IsAnimating)
        {
            this.MouseIsIn = true;
        }
        
    }

    void OnMouseExit()
    {
        if (!this.IsDead && !this.IsInventory && !this.IsAnimating)
        {
            this.MouseIsIn = false;
        }
    }
}
