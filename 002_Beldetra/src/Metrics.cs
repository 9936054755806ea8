/*
 * Converts between a focal length and a vertical field of view for a given aperture height, both
 * in millimeters.
 */
using UnityEngine;

public static class Metrics
{
	public static float Inch2Millimeter = 25.4f;
	public static float Millimeter2Inch =  0.03937008f;

	public static float FocalPoint2FieldOfView( float focalPointInMillimeters, float apertureHeightInMillimeters )
	{
		// 114.59156 is 2·180/π, so this is 2·atan(h/2f) in degrees. Example: h=24 and f=12 give
		// 90.
		return 114.59156f * Mathf.Atan( apertureHeightInMillimeters / ( 2.0f * focalPointInMillimeters ) );
	}

	public static float FieldOfView2FocalPoint( float fieldOfViewInDegrees, float apertureHeightInMillimeters )
	{
		return apertureHeightInMillimeters / ( 2.0f * Mathf.Tan( 0.5f * fieldOfViewInDegrees * Mathf.Deg2Rad ) );
	}
}
