/// <summary>
/// The drag phases that share the one drag callback.
/// </summary>
public enum DragEventType
{
    BeginDrag,
    Drag,
    EndDrag
}
