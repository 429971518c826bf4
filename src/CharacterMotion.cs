/*
 * Turns the object to face left or right by the sign of the horizontal axis and sets the
 * animator's "Forward" parameter to the axis magnitude.
 */
using UnityEngine;

public class CharacterMotion : MonoBehaviour
{
    Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        float horizontal = Input.GetAxis("Horizontal");
        Vector3 rot = transform.localEulerAngles;

        // At zero input rot.y keeps the angle just read, so the last facing is kept.
        if (horizontal < 0)
            rot.y = 180;
        else if (horizontal > 0)
            rot.y = 0;

        transform.localRotation = Quaternion.Euler(rot);
        animator.SetFloat("Forward", Mathf.Abs(horizontal));
    }
}
