/// <summary>
/// A plain class with no members that derives from no engine type.
/// </summary>
public class RAssetBundle
{
}
