/*
 * An empty MonoBehaviour subclass with no fields, methods or frame work.
 */
using UnityEngine;

public class LocationText : MonoBehaviour
{
}
