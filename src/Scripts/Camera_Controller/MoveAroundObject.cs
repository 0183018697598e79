using UnityEngine;

public class MoveAroundObject : MonoBehaviour
{
    [SerializeField] private Transform target; // The object to orbit around

    [SerializeField] private float mouseSensitivity = 3f; // Sensitivity for mouse movement

    [SerializeField] private float distanceFromTarget = 3f; // Distance from the object

    [SerializeField] private Vector2 pitchMinMax = new Vector2(-40, 40); // Limits for vertical rotation

    [SerializeField] private float smoothTime = 0.2f; // Smoothing speed for camera movement

    [SerializeField] public Transform headTransform;

    /// <summary>
    /// Yaw is never wrapped to 0..360, so SmoothDamp never spins the long way round at the wrap.
    /// </summary>
    private float yaw = 0f;
    private float pitch = 0f;

    private float headOffSet = -70;

    private Vector3 currentRotation;
    private Vector3 smoothVelocity = Vector3.zero;

    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked; // Lock the cursor
        Cursor.visible = false; // Hide the cursor
    }

    void Update()
    {
        // Get mouse input
        float mouseX = Input.GetAxis("Mouse X") * mouseSensitivity;   // Change value to freely scale mouse sensitivity
        float mouseY = Input.GetAxis("Mouse Y") * mouseSensitivity;

        // Update rotation
        yaw += mouseX;
        // Subtracting makes moving the mouse up tilt the view up.
        pitch -= mouseY;
        pitch = Mathf.Clamp(pitch, pitchMinMax.x, pitchMinMax.y); // Clamp vertical rotation

        // Compute the target rotation
        Vector3 targetRotation = new Vector3(pitch, yaw);

        // Smoothly interpolate the rotation using SmoothDamp
        currentRotation = Vector3.SmoothDamp(currentRotation, targetRotation, ref smoothVelocity, smoothTime);

        // Apply the smoothed rotation to the camera
        transform.eulerAngles = currentRotation;

        // Maintain a fixed distance from the target
        transform.position = target.position - transform.forward * distanceFromTarget;

    }

    /// <summary>
    /// Runs after the Animator pose is applied, so this head rotation overrides the animation.
    /// </summary>
    void LateUpdate() // Happens after all update().
    {
        if (headTransform != null)
        {
            // Apply pitch only to the head
            headTransform.localRotation = Quaternion.Euler(pitch - headOffSet, -90f, 0f);
        }
    }

    /// <summary>
    /// Returns the raw target yaw, so the player turns ahead of the smoothed camera.
    /// </summary>
    public float GetYaw()
    {
        return yaw;
    }
}
