using UnityEngine;

/// <summary>
/// Base of the game's components. The engine's per-frame Update message lands here and runs
/// OnUpdate, which a component overrides for its own frame work.
/// </summary>
public class RComponent : MonoBehaviour
{
    private void Update()
    {
        OnUpdate();
    }

    protected virtual void OnUpdate()
    {
    }
}
