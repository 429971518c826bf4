/*
 * Holds one static, writable locale code, which starts as "ch".
 */
using System;
using UnityEngine;

public  class SandyLocale
{
    public static String locale = "ch";
}
