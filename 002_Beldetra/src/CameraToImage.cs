/*
 * Debug key handler. P stores a main-camera capture in the session file's picture, K calls
 * SavePersist with 0, and L reads the picture back into texture. F prints that texture's JPEG
 * bytes to the console as comma-separated numbers.
 */
using UnityEngine;
using Calratec;
using UnityEngine.UI;

public class CameraToImage : Id
{
    public Texture2D texture;
    public RenderTexture TheTexture;

	[Inject]
	public GameSessionController TheGameSessionController
	{
		get;
		set;
	}

    [Inject]
    public GameSession Session
    {
        get;
        set;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
			Session.TheFile.Picture.SetImage(Camera.main.Capture());
		}

        if (Input.GetKeyDown(KeyCode.K))
        {
			TheGameSessionController.SavePersist(0);
        }

        if (Input.GetKeyDown(KeyCode.L))
        {
            texture = Session.TheFile.Picture.GetImage();
        }

        // Needs a texture loaded with L first; clearing it afterwards means each load prints once.
        if (Input.GetKeyDown(KeyCode.F) && texture != null)
        {
            byte[] data = texture.EncodeToJPG();

            string value = string.Empty;
            
            foreach (var item in data)
            {
                value += item.ToString() + ",";
            }

            Debug.Log(value);
            texture = null;
        }
    }
}
