/*
 * Declares an empty component type with no fields, methods or behaviour.
 */
using UnityEngine;

public class MouseBase : MonoBehaviour {

}
