/*
 * RComponent subclass with no state whose update just runs the base update.
 */
using UnityEngine;

public class FxStart : RComponent
{
    public FxStart()
    {
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }
}
