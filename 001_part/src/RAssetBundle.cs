public class RAssetBundle
{
}
