/*
 * Declares an empty public class in the namespace, with no members.
 */
namespace BriviDex
{
    public class Placeholder
    {
    }
}
