/*
 * Declares one empty class in the Framework.UI namespace, with no members.
 */
namespace Framework.UI
{
    public class ObjectHelper
    {
    }
}
