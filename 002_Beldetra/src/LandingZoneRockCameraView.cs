/*
 * Places the landing-zone rock camera directly in line with the player at the camera's own height.
 * It turns the camera toward the rock and, when present, sets the depth-of-field focus on the
 * rock.
 */
using Beldetra.Player.Move;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Assets.Beldetra.IoC.Cinema._View;

public class LandingZoneRockCameraView : CameraView
{
    [Inject]
    public IPlayerMoveMono Player { get; set; }

    public void MoveToPlayer(Transform rock)
    {
        //react to the position
        var mainCharPos = Player.GetPlayerTransformObject().TheTransform.position;
        // Example: a player at (3, 0, 7) and a camera height of 5 give a camera position of (3, 5,
        // 7).
        transform.position = new Vector3(mainCharPos.x, transform.position.y, mainCharPos.z);
        transform.LookAt(rock);

        var depth = GetComponent<DepthOfField>();

        if (depth != null)
        {
            depth.focalTransform = rock;
        }
    }
}
