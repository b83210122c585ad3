/*
 * Fits the object's sprite to the camera's visible area and pins its height by orientation, every
 * frame. ResizeMeter resets the scale to 1, reads the sprite size, scales it to span the narrower
 * side of the view, takes 95% of that, then shrinks it by a step chosen from the view's
 * height-to-width ratio. Start and Update both call it, so the meter follows rotation and
 * resolution changes.
 */
using UnityEngine;

public class MeterScript : MonoBehaviour
{
    void Start()
    {
        Debug.Log(">>>>>><<<<<<<");
        ResizeMeter();
    }

    void Update()
    {

        // The scale is rebuilt from scratch each frame, so it never compounds.
        ResizeMeter();

        // Only y is set, to 0.8 in landscape and 1.42 in portrait; x and z are kept, and other
        // orientation values leave the position as it was.
        Vector3 pos = transform.position;

        if (Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
        {
            pos.y = 0.8f;
            transform.position = pos;
            return;
        }
        if (Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown)
        {
            pos.y = 1.42f;
            transform.position = pos;
            return;
        }
    }

    void ResizeMeter()
    {
        // get the required SpriteRenderer component
        SpriteRenderer targetRenderer = transform.GetComponent<SpriteRenderer>();
        // Without a SpriteRenderer the scale is left untouched.
        if (targetRenderer == null)
        {
            return;
        }
        // Reset the scale, so we get properly computed values based on the sprite's actual size
        Vector3 v = transform.localScale;
        v.x = 1;
        v.y = 1;
        v.z = 1;
        transform.localScale = v;

        // Sprite size in world units, which the scale factors below divide into.
        float width = targetRenderer.sprite.bounds.size.x;
        float height = targetRenderer.sprite.bounds.size.y;

        // Orthographic size is half the visible height.
        double worldScreenHeight = Camera.main.orthographicSize * 2d;
        // The view's width is its height times the screen's width/height. For example, orthographic
        // size 5 on 1080x1920 gives a height of 10 and a width of 5.625.
        double worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        // Fits the narrower side. For a 10 by 5.625 view and a sprite 4 wide, the scale is
        // 1.40625, then 1.336 after the 95% step.
        if (worldScreenWidth < worldScreenHeight)
        {
            v.x = v.y = (float)worldScreenWidth / width;
        }
        else
        {
            v.x = v.y = (float)worldScreenHeight / height;
        }

        //make it 95% of the screen size
        v.x = v.x * 0.95f;
        v.y = v.y * 0.95f;

        // Portrait ratios from 1 up to 1.7 multiply by 0.3 to 0.9 in steps of 0.1; ratio 1 takes
        // 0.3 and 1.7 or more is unchanged, so 10/5.625 = 1.78 keeps 1.336.
        if (worldScreenHeight >= worldScreenWidth)
        {
            if (worldScreenHeight / worldScreenWidth < 1.1)
            {
                v.x = v.x * 0.3f;
                v.y = v.y * 0.3f;
            }
            else if (worldScreenHeight / worldScreenWidth < 1.2)
            {
                v.x = v.x * 0.4f;
                v.y = v.y * 0.4f;
            }
            else if (worldScreenHeight / worldScreenWidth < 1.3)
            {
                v.x = v.x * 0.5f;
                v.y = v.y * 0.5f;
            }
            else if (worldScreenHeight / worldScreenWidth < 1.4)
            {
                v.x = v.x * 0.6f;
                v.y = v.y * 0.6f;
            }
            else if (worldScreenHeight / worldScreenWidth < 1.5)
            {
                v.x = v.x * 0.7f;
                v.y = v.y * 0.7f;
            }
            else if (worldScreenHeight / worldScreenWidth < 1.6)
            {
                v.x = v.x * 0.8f;
                v.y = v.y * 0.8f;
            }
            else if (worldScreenHeight / worldScreenWidth < 1.7)
            {
                v.x = v.x * 0.9f;
                v.y = v.y * 0.9f;
            }
        }
        else
        {
            // Landscape ratios multiply by 0.6 above 0.9 up to 0.85 above 0.4; 0.4 or below is
            // unchanged. A 1920x1080 landscape screen gives 0.5625 and takes 0.8.
            if (worldScreenHeight / worldScreenWidth > 0.9)
            {
                v.x = v.x * 0.6f;
                v.y = v.y * 0.6f;
            }
            else if (worldScreenHeight / worldScreenWidth > 0.8)
            {
                v.x = v.x * 0.65f;
                v.y = v.y * 0.65f;
            }
            else if (worldScreenHeight / worldScreenWidth > 0.7)
            {
                v.x = v.x * 0.7f;
                v.y = v.y * 0.7f;
            }
            else if (worldScreenHeight / worldScreenWidth > 0.6)
            {
                v.x = v.x * 0.75f;
                v.y = v.y * 0.75f;
            }
            else if (worldScreenHeight / worldScreenWidth > 0.5)
            {
                v.x = v.x * 0.8f;
                v.y = v.y * 0.8f;
            }
            else if (worldScreenHeight / worldScreenWidth > 0.4)
            {
                v.x = v.x * 0.85f;
                v.y = v.y * 0.85f;
            }
        }

        // Only x and y are fitted; z stays 1 from the reset.
        transform.localScale = v;
    }
}
