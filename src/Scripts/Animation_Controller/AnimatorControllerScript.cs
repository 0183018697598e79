using UnityEngine;

/// <summary>
/// Switches the ARMED animator layer fully on or off with the R key.
/// </summary>
public class AnimatorControllerScript : MonoBehaviour
{
    //Declare a class level variable for Animator
    private Animator animator;

    //Declare a class level variable for an armed index
    private int armedLayerIndex;

    // Start is called before the first frame update
    void Start()
    {
        //Get the animator and armedLayerIndex
        animator = GetComponent<Animator>();
        // GetLayerIndex returns -1 when no layer is named exactly "ARMED".
        armedLayerIndex = animator.GetLayerIndex("ARMED");
    }

    // Update is called once per frame
    void Update()
    {
        //If R key is pressed, toggle the armed layer weight
        if (Input.GetKeyDown(KeyCode.R))
        {
            // Only an exact 0 counts as unarmed, so a partial weight such as 0.5 switches to 0.
            if (animator.GetLayerWeight(armedLayerIndex) == 0)
            {
                animator.SetLayerWeight(armedLayerIndex, 1);
            }
            else
            {
                animator.SetLayerWeight(armedLayerIndex, 0);
            }
        }
    }
}
