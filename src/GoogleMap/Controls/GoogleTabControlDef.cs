/*
 * Declares an empty public class with no fields or methods.
 */
namespace GoogleMap.Controls
{
    public class GoogleTabControlDef
    {
    }
}
