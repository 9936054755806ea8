using UnityEngine;

public class AledBody
{
    public Transform AledTransform;
    public Transform PlayerTranform;

    /// <summary>
    /// For the sake of alleviating erroneous visual results, the dot
    /// product result for Aled is tested against -0.3f: any result
    /// more than -0.3f will indicate that Aled is in front of Antonine.
    /// </summary>
	public bool AledIsInFrontOfPlayer()
	{

		Vector3 AledPosition = AledTransform.position;
	    var normalizedDifference = Vector3.Normalize(AledPosition - PlayerTranform.position);
	    float dot = Vector3.Dot(normalizedDifference, PlayerTranform.forward);

        return dot > -0.3f;
	}
}
