/*
 * Each LateUpdate, in edit mode too, fits this camera's viewport to the screen rectangle spanned
 * by two world markers as seen by sourceCamera, which falls back to Camera.main. It also scales
 * the orthographic size by that rectangle's height, and turns the camera off while topLeft is
 * inactive.
 */
using UnityEngine;

/// <summary>
/// This script can be used to properly constraint the camera to the specified bounds on the screen.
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
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				Vector3 topLeftScreenPoint = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 bottomRightScreenPoint = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// Normalized viewport coordinates with origin bottom-left: on a 1000x500 screen,
				// topLeft at (100,400) and bottomRight at (300,100) give (0.1, 0.2, 0.2, 0.6), so
				// the size is fullSize*0.6.
				Rect rect = new Rect(
					topLeftScreenPoint.x / Screen.width,
					bottomRightScreenPoint.y / Screen.height,
					(bottomRightScreenPoint.x - topLeftScreenPoint.x)/ Screen.width,
					(topLeftScreenPoint.y - bottomRightScreenPoint.y) / Screen.height);
				
				float newSize = fullSize * rect.height;

				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != newSize) mCam.orthographicSize = newSize;
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		}
	}
}
