using UnityEngine;

/// <summary>
/// Two-finger pinch zoom for the camera this script is on; any other touch count does nothing.
/// </summary>
public class ModelPinchZoom : MonoBehaviour
{
    public bool invertMoveX = false;
    public bool invertMoveY = false;
    public float perspectiveZoomSpeed = 1f;        // The rate of change of the field of view in perspective mode.
    public float orthoZoomSpeed = 1f;        // The rate of change of the orthographic size in orthographic mode.

    public float moveSensitiveX = 1.0f;
    public float moveSensitiveY = 1.0f;

    void Update()
    {
        // Derives movement sensitivity from the current zoom, e.g. size 10 gives 2; these values
        // are overwritten every frame, so Inspector values do not persist.
        this.moveSensitiveX = GetComponent<Camera>().orthographicSize / 5;
        this.moveSensitiveY = GetComponent<Camera>().orthographicSize / 5;

        if (Input.touchCount == 2)
        {
            // Store both touches.
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            // If the camera is orthographic...
            if (GetComponent<Camera>().orthographic)
            {
                // ... change the orthographic size based on the change in distance between the touches.
                GetComponent<Camera>().orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;

                // Make sure the orthographic size never drops below 0.1.
                GetComponent<Camera>().orthographicSize = Mathf.Max(GetComponent<Camera>().orthographicSize, 0.1f);
            }
            else
            {
                // Otherwise change the field of view based on the change in distance between the touches.
                GetComponent<Camera>().fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;

                // Clamp the field of view to make sure it's between 10 and 60.
                GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView, 10.0f, 60.0f);
            }
        }
    }
}
