/*
 * An empty public class that declares no fields, methods or behaviour.
 */
using UnityEngine;

public class SandyLuaCallback
{
}
