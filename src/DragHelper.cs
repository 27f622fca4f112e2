/*
 * An empty MonoBehaviour subclass that declares no fields or methods.
 */
using UnityEngine;

public class DragHelper : MonoBehaviour
{
}
