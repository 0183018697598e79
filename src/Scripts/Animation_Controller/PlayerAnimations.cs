/*
 * Every frame, copies the four walking flags of SimplePlayerMove into the Animator's matching bool
 * parameters.
 */
using UnityEngine;

public class PlayerAnimations : MonoBehaviour
{
    public SimplePlayerMove moveScript;
    private Animator animator;

    private void Awake()
    {
        animator = GetComponent<Animator>();

        // If nothing is assigned in the Inspector, falls back to a SimplePlayerMove on this
        // object.
        if (moveScript == null)
        {
            moveScript = GetComponent<SimplePlayerMove>();
        }
    }

    // Update is called once per frame
    private void Update()
    {
        // These flags come from SimplePlayerMove's Update, which may run before or after this one.
        animator.SetBool("IsWalkingForward", moveScript.isMovingForward);
        animator.SetBool("IsWalkingBackward", moveScript.isMovingBackward);
        animator.SetBool("IsWalkingLeft", moveScript.isMovingLeft);
        animator.SetBool("IsWalkingRight", moveScript.isMovingRight);
    }
}
