/*
 * Scrolls the renderer's main texture offset along one axis by speed per second each frame.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour
{
    public enum Direction
    {
        Vertical,
        Horizontal
    }

    public float speed;

    public Direction direction;

    Vector2 offset;

    void Update()
    {
        if (direction == Direction.Vertical)
        {
            offset.y += speed * Time.deltaTime;

            if (offset.y >= 1)
            {
                // Resetting to 0 drops the overshoot: 0.98 plus 0.05 gives 1.03, which becomes 0
                // rather than 0.03.
                offset.y = 0;
            }
        }
        else
        {
            offset.x += speed * Time.deltaTime;

            if (offset.x >= 1)
            {
                offset.x = 0;
            }
        }

        gameObject.GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
