/*
 * Places the NomansLandRock camera directly in line with the player at the camera's own height. It
 * turns the camera toward the rock and, when present, sets the depth-of-field focus on the rock.
 */
using Beldetra.Player.Move;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Assets.Beldetra.IoC.Cinema._View;

public class NomansLandRockCameraView : CameraView
{
    [Inject]
    public IPlayerMoveMono Player { get; set; }

    public void MoveToPlayer(Transform rock)
    {
        //react to the position
        var mainCharPos = Player.GetPlayerTransformObject().TheTransform.position;
        // Example: a player at (-2, 1, 4) and a camera height of 3 give a camera position of (-2,
        // 3, 4).
        transform.position = new Vector3(mainCharPos.x, transform.position.y, mainCharPos.z);
        transform.LookAt(rock);

        var depth = GetComponent<DepthOfField>();

        if (depth != null)
        {
            depth.focalTransform = rock;
        }
    }
}
