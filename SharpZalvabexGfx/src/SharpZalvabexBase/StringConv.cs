/*
 * Declares an empty class, internal to the assembly since it has no access modifier.
 */
namespace SharpZalvabexBase
{
    class StringConv
    {
    }
}
