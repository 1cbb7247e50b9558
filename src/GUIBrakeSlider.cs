/*
 * Drives an on-screen air brake slider worked by touch, mouse or a brake key. Awake sizes the
 * texture and builds a click area, and Start places the handle from the input manager's current
 * Airbrake. Each Update eases InputManager.ActiveInputManager.Airbrake toward the local AirBrake
 * target, moves the handle to match, copies the Guide's alpha, then reads input to set a new
 * target. Grabbing the handle sets dragging, fingerId and the Guide's GUITextureGear.MovingBrake
 * together, and letting go clears them and returns the target to zero.
 */
using UnityEngine;
using System.Linq;

public class GUIBrakeSlider : MonoBehaviour
{
    public float Scale = 1f;
    public float TabletScale = 1f;
    /// <summary>
    /// Target brake value set by input handling; Update moves the shared input manager value toward
    /// it instead of writing it at once.
    /// </summary>
    public float AirBrake;
    public Transform Guide;
    public float OffsetY;
    public float RangeY;
    public Vector2 OverrideClickArea = Vector2.zero;
    public bool ForceShow;
    public bool ControlsDisabled;

    /// <summary>
    /// Effective vertical offset and travel in viewport units, rescaled for tablets in Awake.
    /// </summary>
    float offsetY;
    float rangeY;
    Rect buttonRect;
    bool dragging;
    /// <summary>
    /// Holds -1 when idle, the touch's fingerId during a touch drag, 0 during a mouse drag and 1
    /// while the brake key holds the brake.
    /// </summary>
    int fingerId = -1;
    /// <summary>
    /// Last alpha copied from the Guide; Update compares against it so the colour is only rewritten
    /// when it changes.
    /// </summary>
    float currentAlpha = 0.1f;
    float scale = 1f;

    public void SetPosition()
    {
        // Width is corrected by screen and texture aspect so the texture isn't stretched, e.g.
        // scale 0.2 on a 1920x1080 screen with a 64x256 texture gives 0.2 * 0.5625 * 0.25 = 0.028.
        transform.localScale = new Vector3(
            scale * ((float)Screen.height / (float)Screen.width) * (GetComponent<GUITexture>().texture.width / (float)GetComponent<GUITexture>().texture.height), scale,
            1
            );
        // Positions are viewport fractions, so 1 minus half the width puts the texture's right
        // edge on the screen's right edge.
        transform.localPosition = new Vector3(1f - transform.localScale.x / 2f, transform.localPosition.y, transform.localPosition.z);
    }

    protected virtual void Awake()
    {
        if (Master.IsTablet)
        {
            // Travel scales with the size change, e.g. RangeY 0.4, Scale 1 and TabletScale 0.8
            // give 0.32.
            rangeY = RangeY / this.Scale * this.TabletScale;
            offsetY = OffsetY / this.Scale * this.TabletScale;
            scale = TabletScale;
        }
        else
        {
            rangeY = RangeY;
            offsetY = OffsetY;
            scale = this.Scale;
        }

        // Must run before the size is read, since width and height come from the localScale it
        // sets.
        SetPosition();
        float width = (Screen.width * transform.localScale.x);
        float height = (Screen.height * transform.localScale.y);
        // A positive component replaces that dimension as a screen fraction; zero keeps the
        // texture-derived size.
        if (OverrideClickArea != Vector2.zero)
        {
            if (OverrideClickArea.x > 0) width = Screen.width * OverrideClickArea.x;
            if (OverrideClickArea.y > 0) height = Screen.height * OverrideClickArea.y;
        }
        // Update uses only this rectangle's width and height, rebuilding its position around the
        // handle.
        buttonRect = new Rect(
            Screen.width * transform.position.x - width / 2,
            Screen.height * transform.position.y - height / 2,
            width, height);

        if (ForceShow)
        {
            // With ForceShow the Guide's colour is used at full opacity; otherwise the texture
            // starts at the faint currentAlpha.
            Color childrenAlpha = Guide.GetComponent<GUITexture>().color;
            childrenAlpha.a = 1.0f;
            GetComponent<GUITexture>().color = childrenAlpha;
        }
        else
        {
            Color childrenAlpha = GetComponent<GUITexture>().color;
            childrenAlpha.a = currentAlpha;
            GetComponent<GUITexture>().color = childrenAlpha;
        }
    }

    public virtual void Start()
    {
        AirBrake = InputManager.ActiveInputManager.Airbrake;
        // The top of travel, offsetY + rangeY, is brake 0 and offsetY is full brake.
        transform.position = new Vector3(transform.position.x,
            offsetY + (1f - InputManager.ActiveInputManager.Airbrake) * rangeY,
            transform.position.z);
    }

    protected virtual void Update()
    {
        if (Master.Paused)
            return;

        if (InputManager.ActiveInputManager.Airbrake != AirBrake)
        {
            // Moves a fraction deltaTime / 0.1 of the gap each frame, e.g. 20% at 0.02 s per
            // frame.
            InputManager.ActiveInputManager.Airbrake = Mathf.Lerp(InputManager.ActiveInputManager.Airbrake, AirBrake, Time.deltaTime / 0.1f);
            // Snaps once within 0.01, since Lerp alone would keep the values unequal and this
            // block would run every frame.
            if (Mathf.Abs(InputManager.ActiveInputManager.Airbrake - AirBrake) < 0.01f) InputManager.ActiveInputManager.Airbrake = AirBrake;

            transform.position = new Vector3(transform.position.x,
            offsetY + Easing.EaseOut((1f - InputManager.ActiveInputManager.Airbrake), EasingType.Quadratic) * rangeY,
            transform.position.z);
        }

        if (ForceShow)
        {
            Color childrenAlpha = Guide.GetComponent<GUITexture>().color;
            childrenAlpha.a = 1.0f;
            GetComponent<GUITexture>().color = childrenAlpha;
        }
        else if (currentAlpha != Guide.GetComponent<GUITextureGear>().CurrentAlpha)
        {
            currentAlpha = Guide.GetComponent<GUITextureGear>().CurrentAlpha;
            Color childrenAlpha = GetComponent<GUITexture>().color;
            childrenAlpha.a = currentAlpha;
            GetComponent<GUITexture>().color = childrenAlpha;
        }

        if (ControlsDisabled) return;

        if (!Master.InputKeyboard)
        {
            if (Input.touchCount > 0)
            {
                // Rebuilt around the handle's current position, because the handle moves as the
                // brake changes.
                Rect buttonRect = new Rect(
                Screen.width * transform.position.x - this.buttonRect.width / 2,
                Screen.height * transform.position.y - this.buttonRect.height / 2,
                this.buttonRect.width, this.buttonRect.height);

                foreach (Touch touch in Input.touches)
                {
                    switch (touch.phase)
                    {
                        case TouchPhase.Began:
                            // Only one finger can hold the slider; other touches starting inside
                            // it are ignored until it is released.
                            if (dragging == false &&
                                buttonRect.Contains(touch.position)
                                )
                            {

                                Guide.GetComponent<GUITextureGear>().MovingBrake = true;
                                fingerId = touch.fingerId;
                                dragging = true;
                            }
                            break;
                        case TouchPhase.Moved:
                            if (dragging && fingerId == touch.fingerId)
                            {
                                // Clamps the touch to the travel, e.g. offsetY 0.1 and rangeY 0.5
                                // keep pos within 0.1 to 0.6.
                                float pos = Mathf.Min(touch.position.y / Screen.height, this.offsetY + this.rangeY);
                                pos = Mathf.Max(pos, this.offsetY);
                                // The eased ratio is rounded to three decimals and inverted, so a
                                // higher handle means less brake.
                                AirBrake = 1f - Mathf.Round(Easing.EaseIn((pos - this.offsetY) / this.rangeY, EasingType.Quadratic) * 1000f) / 1000f;
                            }

                            break;
                        case TouchPhase.Ended:
                            if (dragging && fingerId == touch.fingerId)
                            {
                                // Releasing the slider always drops the target to zero brake.
                                AirBrake = 0f;
                                fingerId = -1;
                                Guide.GetComponent<GUITextureGear>().MovingBrake = false;
                                dragging = false;
                            }
                            break;
                    }
                }
            }
        }
        else
        {
            if (dragging == false)
            {
                if (Input.GetMouseButtonDown(0) == true)
                {
                    Rect buttonRect = new Rect(
                        Screen.width * transform.position.x - this.buttonRect.width / 2,
                        Screen.height * transform.position.y - this.buttonRect.height / 2,
                        this.buttonRect.width, this.buttonRect.height);
                    if (dragging == false && buttonRect.Contains(Input.mousePosition))
                    {

                        fingerId = 0;
                        Guide.GetComponent<GUITextureGear>().MovingBrake = true;
                        dragging = true;
                    }
                }
            }
            else
            {
                // While held, the target follows the cursor each frame with the same clamp and
                // easing as touch.
                float pos = Mathf.Min(Input.mousePosition.y / Screen.height, this.offsetY + this.rangeY);
                pos = Mathf.Max(pos, this.offsetY);
                AirBrake = 1f - Mathf.Round(Easing.EaseIn((pos - this.offsetY) / this.rangeY, EasingType.Quadratic) * 1000f) / 1000f;

                if (Input.GetMouseButtonUp(0) == true)
                {
                    this.AirBrake = 0f;
                    fingerId = -1;
                    Guide.GetComponent<GUITextureGear>().MovingBrake = false;
                    dragging = false;
                }
            }
            // Holding the key forces full brake every frame and marks fingerId as 1.
            if (Input.GetKey(InputKeys.KeyBrake))
            {
                Guide.GetComponent<GUITextureGear>().MovingBrake = true;
                fingerId = 1;
                this.AirBrake = 1.0f;
            }
            else if (fingerId == 1)
            {
                this.AirBrake = 0.0f;
                Guide.GetComponent<GUITextureGear>().MovingBrake = false;
                fingerId = -1;
            }
        }

    }

}
