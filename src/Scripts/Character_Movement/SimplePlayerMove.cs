using UnityEngine;

public class SimplePlayerMove : MonoBehaviour
{
    private Rigidbody rb; // Reference to the Rigidbody component
    
    public MoveAroundObject cameraOrbit; // Reference to our camera orbit

    public Player player; // Reference to our player object

    [HideInInspector] public bool isMovingForward;
    [HideInInspector] public bool isMovingBackward;
    [HideInInspector] public bool isMovingLeft;
    [HideInInspector] public bool isMovingRight;
    [HideInInspector] public bool isJumping;



    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    void Update()
    {
        // Get input and rotate character
        isMovingForward = Input.GetButton("WalkForwardW");
        isMovingBackward = Input.GetButton("WalkBackwardS");
        isMovingLeft = Input.GetButton("WalkLeftA");
        isMovingRight = Input.GetButton("WalkRightD");
        isJumping = Input.GetButton("Jump");

        float forward = isMovingForward ? 1.0f : 0.0f;
        // Holding W and S together cancels to 0.
        forward += isMovingBackward ? -1.0f : 0.0f;

        float horizontal = isMovingRight ? 1 : 0;
        horizontal += isMovingLeft ? -1 : 0;

        // Normalising keeps diagonals at speed: (1,0,1) becomes length 1, not about 1.41.
        Vector3 moveDirection = new Vector3(horizontal, 0, forward).normalized;

        // Player move direction relative to camera
        float yaw = cameraOrbit.GetYaw();
        // The body always faces the camera yaw, even when idle.
        transform.rotation = Quaternion.Euler(0f, yaw, 0f);

        // If the player is currently moving, move
        if (moveDirection.magnitude > 0.1f)
        {
            // Input is rotated from camera space into world space.
            Vector3 correctedMoveDirection = Quaternion.Euler(0f, yaw, 0f) * moveDirection;
            rb.MovePosition(rb.position + correctedMoveDirection * player.speed * Time.deltaTime);
        }
        else // Stop movement
        {
            // Vertical velocity is kept so gravity and jumps still act; only horizontal drift is
            // cleared.
            rb.velocity = new Vector3(0f, rb.velocity.y, 0f);
        }
    }
}
