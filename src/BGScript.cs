/*
 * Stretches a sprite to fill the orthographic camera's view, switching between a portrait and a
 * landscape sprite as the screen orientation changes and refitting every frame.
 */
using UnityEngine;

public class BGScript:MonoBehaviour
{
    public Sprite landscapeSprite;
    public Sprite portraitSprite;

    private ScreenOrientation lastKnownScreenOrientation;
    SpriteRenderer sr;

    void Start()
    {
        sr = transform.GetComponent<SpriteRenderer>();
        ResizeSpriteToScreen();
        lastKnownScreenOrientation = Screen.orientation;
    }

    void Update()
    {
        if (Screen.orientation != lastKnownScreenOrientation)
        {
            lastKnownScreenOrientation = Screen.orientation;
        }

        // Any other orientation value keeps the sprite already set.
        if (Screen.orientation == ScreenOrientation.Portrait || (Screen.orientation == ScreenOrientation.PortraitUpsideDown))
        {
            sr.sprite = portraitSprite;
        }
        if (Screen.orientation == ScreenOrientation.LandscapeLeft || (Screen.orientation == ScreenOrientation.LandscapeRight))
        {
            sr.sprite = landscapeSprite;
        }
        ResizeSpriteToScreen();
    }

    void ResizeSpriteToScreen()
    {
        if (sr == null)
            return;

        transform.localScale = new Vector3(1, 1, 1);

        var width = sr.sprite.bounds.size.x;
        var height = sr.sprite.bounds.size.y;

        double worldScreenHeight = Camera.main.orthographicSize * 2.0;
        double worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        Vector3 scale = transform.localScale;
        // Each axis is scaled on its own, so the sprite is stretched rather than cropped: an
        // orthographic size of 5 gives a world height of 10, and a 1920 by 1080 screen gives a
        // width of about 17.78, so a 4 by 8 sprite gets a scale of 4.44 by 1.25.
        scale.x = (float)worldScreenWidth / width;
        scale.y = (float)worldScreenHeight / height;
        transform.localScale = scale;
    }
}
