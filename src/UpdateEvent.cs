/*
 * Declares a delegate type for callbacks that take one float argument and return nothing.
 */
using UnityEngine;

public delegate void UpdateEvent(float t);
