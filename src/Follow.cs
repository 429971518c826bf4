/*
 * Moves this object to the target's position plus offset in every LateUpdate, edit mode included,
 * and leaves it in place while no target is set.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Follow : MonoBehaviour
{
    public Transform target;
    public Vector3 offset;

    void LateUpdate()
    {
        if (target)
            transform.position = target.position + offset;
    }
}
