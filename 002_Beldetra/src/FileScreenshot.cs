using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Screenshot kept as JPEG bytes; the texture and sprite are made again from the bytes and never
/// saved.
/// </summary>
[Serializable]
public class FileScreenshot
{
    public byte[] PictureBytes = new byte[0];
    [NonSerialized]
    private Texture2D _texture = null;
    [NonSerialized]
    private Sprite _sprite = null;

    public FileScreenshot()
    {
    }

    /// <summary>
    /// A quarter, used below as the pivot fraction of the sprite.
    /// </summary>
    public const float ImageDownsampling = 1.0f/4;

    /// <summary>
    /// An empty byte array means there is no picture.
    /// </summary>
    public bool HasImage { get { return (PictureBytes.Length > 0); } }

    public void TakeScreenShot(Camera camera = null)
    {
        // Without a camera, the selector turns on the nearest region's camera, which then is the
        // main camera.
        if (camera == null)
        {
            var select = new CinemaSelector();
            select.SelectCamera();
            camera = Camera.main;
        }

        //If there is a camera to get a ss
        if (camera != null)
        {
            //Disable the build up in the main camera(Storytelling additions)
            var renderer = camera.GetComponent<HighlightingSystem.HighlightingRenderer>();
            if(renderer != null)
            {
                // The highlight renderer is turned off so highlights do not show up in the
                // capture.
                renderer.enabled = false;
            }
            //Force a single render to take screen shot
            camera.Render();
            //Read the pixels out
            Texture2D tex = new Texture2D(Screen.width, Screen.height);
            // Reads the full screen from the current render target just after the forced render.
            tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            tex.Apply();
            //Use to set sprite and bytes
            SetImage(tex);
            //Take the texture and return it back to play rendering state
            var render = camera.GetComponent<Assets.Beldetra.IoC.Cinema._View.CameraView>();
            if (render != null)
            {
                // Turns the camera's post effects back on after the capture.
                render.UpdatePostEffects();
            }
        }
        else
        {
            ClearImageData();
        }
    }

    public void ClearImageData()
    {
        PictureBytes = new byte[0];
    }

    public void SetImage(Texture2D tex)
    {
        //Process the jpg into a byte array
        PictureBytes = tex.EncodeToJPG(30);
        resolveTextureUpdate();
        // The source texture is freed once it is encoded; only the decoded copy in _texture stays.
        Dispose(tex);
        createSprite(_texture);
    }

    private void resolveTextureUpdate()
    {
        if (_texture == null)
        {
            // A 1x1 placeholder, since LoadImage resizes it to the decoded image.
            _texture = new Texture2D(1, 1);
        }
        _texture.LoadImage(PictureBytes);
    }

    public Texture2D GetImage()
    {
        if (_texture == null)
        {
            resolveTextureUpdate();
        }
        return _texture;
    }

    public void Dispose()
    {
        Dispose(_texture);
    }

    public void Dispose(Texture2D tex)
    {
        if (tex != null)
        {
            GameObject.Destroy(tex);
        }
    }


    public Sprite GetSprite()
    {

        // The cached sprite is reused only while it still points at the current texture.
        if (_sprite != null && _sprite.texture == _texture)
        {
            return _sprite;
        }

        destroySprite();
        createSprite(GetImage());

        return _sprite;
    }

    /// <summary>
    /// Coroutine that rebuilds the sprite over two frames; it stops at once when there are no
    /// bytes.
    /// </summary>
    public IEnumerator CreateSprite(string pref)
    {
        if (!HasImage)
        {
            yield break;
        }
        var image = GetImage();
        yield return new WaitForEndOfFrame(); //Needed for texture to persist
        destroySprite();
        yield return new WaitForEndOfFrame(); //Gives some time to destroy sprite first
        createSprite(image);
    }

    private void destroySprite()
    {
        if (_sprite != null)
        {
            GameObject.Destroy(_sprite);
        }
    }

    private void createSprite(Texture2D image)
    {
        Rect spriteRegion = new Rect(0, 0, image.width, image.height);
        // The pivot is a quarter of width and height, e.g. (160, 90) for a 640x360 image.
        Vector2 spritePivot = new Vector2(image.width * ImageDownsampling, image.height * ImageDownsampling);
        _sprite = Sprite.Create(image, spriteRegion, spritePivot);
    }
}
