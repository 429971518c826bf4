/*
 * Adds a LogPath extension to Transform whose body is empty, so calls do nothing.
 */
using UnityEngine;

public static class SandyExtensions
{
    public static void LogPath(this Transform t)
    {
        
    }
}
