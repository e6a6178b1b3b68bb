/*
 * Makes this camera render only the screen rectangle marked by two transforms, as seen through a
 * source camera. Every LateUpdate it projects both markers to screen pixels and turns them into a
 * normalized viewport rect. It then scales the orthographic size by that rect's height fraction so
 * the content fills the smaller view. It switches the camera off while the top-left marker is
 * inactive.
 */
using UnityEngine;

/// <summary>
/// Allows camera to be per-widget
/// 
/// Also it looks like a Unity camera viewport, but is actually more powerful as 
/// widgets could span multiple viewports and it could be dynamically changed
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof (Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    #region Public Properties

    public Camera sourceCamera; // master camera, usually is full screen camera
    public Transform topLeft; // Puzzle Area top left
    public Transform bottomRight; // Puzzle Area bottom right
    /// <summary>
    /// Orthographic size for a rect spanning the full screen height; for example, fullSize 5 with a
    /// rect height of 0.4 gives size 2.
    /// </summary>
    public float fullSize = 1.0f;
    #endregion

    #region Private Variables

    private Camera cachedCamera;
    #endregion

    #region Private Functions

    // Use this for initialization
    private void Start()
    {
        cachedCamera = GetComponent<Camera>();
        if (sourceCamera == null)
        {
            sourceCamera = Camera.main;
        }
    }

    /// <summary>
    /// Runs after every Update, so marker movement from this frame is already applied.
    /// </summary>
    private void LateUpdate()
    {
        // check if we have viewport camera spots assigned
        if (topLeft != null && bottomRight != null)
        {
            // Only the top-left marker's active state decides whether the camera is on.
            if (topLeft.gameObject.activeInHierarchy)
            {
                // get the the two spot in screen position
                var screenPos1 = sourceCamera.WorldToScreenPoint(topLeft.position);
                var screenPos2 = sourceCamera.WorldToScreenPoint(bottomRight.position);

                // Screen y grows upward, so bottom-right supplies y and the height. Example: on a
                // 1000x800 screen, top-left (100,600) and bottom-right (500,200) give (0.1, 0.25,
                // 0.4, 0.5).
                var rect = new Rect(
                    screenPos1.x/Screen.width,
                    screenPos2.y/Screen.height,
                    (screenPos2.x - screenPos1.x)/Screen.width,
                    (screenPos1.y - screenPos2.y)/Screen.height);

                float size = fullSize*rect.height;

                // Values are assigned only when they differ.
                if (rect != cachedCamera.rect)
                    cachedCamera.rect = rect;

                if (cachedCamera.orthographicSize != size)
                    cachedCamera.orthographicSize = size;
                // Enable this camera
                cachedCamera.enabled = true;
            }
            else
            {
                // Disable this camera
                cachedCamera.enabled = false;
            }
        }
    }
}
#endregion
