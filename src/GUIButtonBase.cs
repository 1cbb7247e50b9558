/*
 * Draws a screen-space button on a legacy GUITexture and fires the overridable OnClick hook when a
 * press both starts and ends over it. Start sizes and places the texture in viewport fractions and
 * stores the click area's pixel size, and Update rebuilds the hit rectangle around the current
 * position every frame. Input goes through either a touch path or a mouse path, chosen by
 * Master.InputKeyboard. The shared clicked flag separates waiting for a press from tracking a
 * press in progress.
 */
using UnityEngine;
using System.Linq;


public class GUIButtonBase : MonoBehaviour
{
  public Texture textureNormal;
  public Texture textureOn;
  public eAnControlAlign Align;
  public float Offset;
  public eAnControlScaleType ScaleType = eAnControlScaleType.SCALEBYWIDTH;
  public float Scale = 1f;
  public float TabletScale = 1f;
  public Vector2 OverrideClickArea = Vector2.zero;

  Rect buttonRect;
  bool clicked;
  /// <summary>
  /// Scale factor picked in Start from TabletScale or Scale, depending on Master.IsTablet.
  /// </summary>
  float scale = 1f;

  void OnEnable()
  {
    GetComponent<GUITexture>().enabled = true;
  }

  void OnDisable()
  {
    GetComponent<GUITexture>().enabled = false;
  }

  void Start()
  {
    if (Master.IsTablet) scale = TabletScale;
    else scale = this.Scale;
    // SCALEBYWIDTH takes the factor as a fraction of screen width and derives the height so the
    // texture keeps its aspect ratio; e.g. on 1920x1080 with a 200x100 texture and scale 0.2, y =
    // 0.2*1.778*0.5 = 0.178, giving 384x192 pixels.
    if (this.ScaleType == eAnControlScaleType.SCALEBYWIDTH)
    {
      this.transform.localScale = new Vector3(
          scale,
          scale * ((float)Screen.width / (float)Screen.height) * textureNormal.height / (float)textureNormal.width,
          1f
          );
    }
    else if (this.ScaleType == eAnControlScaleType.SCALEBYHEIGHT)
    {
      this.transform.localScale = new Vector3(scale * ((float)Screen.height / (float)Screen.width) * textureNormal.width / (float)textureNormal.height, scale, 1f);
    }

    float width = (Screen.width * transform.localScale.x);
    float height = (Screen.height * transform.localScale.y);
    // Each positive component of OverrideClickArea replaces that click-area dimension with a
    // fraction of the screen; zero components keep the size derived from the texture.
    if (OverrideClickArea != Vector2.zero)
    {
        if (OverrideClickArea.x > 0) width = Screen.width * OverrideClickArea.x;
        if (OverrideClickArea.y > 0) height = Screen.height * OverrideClickArea.y;
    }

    // Offset is multiplied by height/width so it is measured in screen-height units, and adding
    // half the width puts the button's edge, not its centre, at that distance from the screen
    // edge.
    if (Align == eAnControlAlign.LEFT)
    {
      this.transform.localPosition = new Vector3(
          transform.localScale.x / 2 + this.Offset * ((float)Screen.height / (float)Screen.width),
          transform.localPosition.y,
          transform.localPosition.z
      );
    }
    else if (Align == eAnControlAlign.RIGHT)
    {
      this.transform.localPosition = new Vector3(
          1f-(transform.localScale.x / 2 + this.Offset * ((float)Screen.height / (float)Screen.width)),
          transform.localPosition.y,
          transform.localPosition.z
      );
    }
    // Only the width and height of this rectangle are read later; Update recentres it on the
    // transform each frame.
    buttonRect = new Rect(
        (Screen.width * transform.position.x) - (width/ 2),
        (Screen.height * transform.position.y) - (height / 2),
        width, height);
  }

  protected virtual void OnClick()
  {
  }

  /// <summary>
  /// Public entry point so other code can trigger the same action as a tap.
  /// </summary>
  public void Click()
  {
    OnClick();
  }

  protected virtual void Update()
  {
    if (!Master.InputKeyboard)
    {
      // Idle state: a touch must begin inside the rectangle to start a press, so a finger sliding
      // in from elsewhere does not count.
      if (clicked == false)
      {
        if (Input.touchCount > 0)
        {
          Rect buttonRect = new Rect(
              Screen.width * transform.position.x - this.buttonRect.width / 2f,
              Screen.height * transform.position.y - this.buttonRect.height / 2f,
              this.buttonRect.width, this.buttonRect.height);
          foreach (Touch touch in Input.touches)
          {
            if (buttonRect.Contains(touch.position) == true && touch.phase == TouchPhase.Began)
            {
              this.transform.GetComponent<GUITexture>().texture = textureOn;
              clicked = true;
            }
          }
        }
      }
      else
      {
        if (Input.touchCount > 0)
        {
          // The texture is reset first and set again by any touch still inside, so the highlight
          // follows the finger.
          this.transform.GetComponent<GUITexture>().texture = textureNormal;

          Rect buttonRect = new Rect(
            Screen.width * transform.position.x - this.buttonRect.width / 2,
            Screen.height * transform.position.y - this.buttonRect.height / 2,
            this.buttonRect.width, this.buttonRect.height);
          foreach (Touch touch in Input.touches)
          {
            if (buttonRect.Contains(touch.position) == true)
            {
              // The action fires only for a touch that ends inside the rectangle; a touch released
              // outside leaves clicked set until no touches remain.
              if (touch.phase == TouchPhase.Ended)
              {
                this.clicked = false;
                Click();
              }
              else
              {
                this.transform.GetComponent<GUITexture>().texture = textureOn;
              }
            }
          }
        }
        else
        {
          // With no touches left, the press is abandoned without firing.
          transform.GetComponent<GUITexture>().texture = textureNormal;
          clicked = false;
        }
      }
    }
    else
    {
      if (clicked == false)
      {
        if (Input.GetMouseButtonDown(0) == true)
        {
          Rect rect = new Rect(
              Screen.width * transform.position.x - this.buttonRect.width / 2,
              Screen.height * transform.position.y - this.buttonRect.height / 2,
              this.buttonRect.width, this.buttonRect.height);
          if (rect.Contains(Input.mousePosition) == true)
          {
            this.transform.GetComponent<GUITexture>().texture = textureOn;
            clicked = true;
          }
        }
      }
      else
      {
        this.transform.GetComponent<GUITexture>().texture = textureNormal;
        Rect rect = new Rect(
            Screen.width * transform.position.x - this.buttonRect.width / 2,
            Screen.height * transform.position.y - this.buttonRect.height / 2,
            this.buttonRect.width, this.buttonRect.height);
        if (rect.Contains(Input.mousePosition) == true)
        {
          this.transform.GetComponent<GUITexture>().texture = textureOn;
        }
        // On release the press always ends, but Click runs only if the cursor is still inside.
        if (Input.GetMouseButtonUp(0) == true)
        {
          this.transform.GetComponent<GUITexture>().texture = textureNormal;

          this.clicked = false;
          if (rect.Contains(Input.mousePosition) == true)
          {
            Click();
          }
        }
      }
    }
  }
}
