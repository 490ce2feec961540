/*
 * Each frame, sizes this camera's viewport to the on-screen rectangle spanned by two world-space
 * markers, as seen through a source camera, and scales its orthographic size to match.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to the camera will force it to have the specified viewport rectangle in pixels.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		// Falls back to the main camera when none is assigned.
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 topLeftScreenPos = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 bottomRightScreenPos = sourceCamera.WorldToScreenPoint(bottomRight.position);

	        // Screen y grows upward, so the bottom-right marker gives the rectangle's bottom edge.
	        Rect rect = new Rect(
				topLeftScreenPos.x / Screen.width,
				bottomRightScreenPos.y / Screen.height,
				(bottomRightScreenPos.x - topLeftScreenPos.x) / Screen.width,
				(topLeftScreenPos.y - bottomRightScreenPos.y) / Screen.height);

            // Example: a viewport half the screen tall with fullSize 1 gives size 0.5.
            float newFullSize = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != newFullSize) mCam.orthographicSize = newFullSize;
		}
	}
}
