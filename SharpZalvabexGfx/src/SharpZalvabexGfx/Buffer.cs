/*
 * Declares an empty public class with no members or behavior.
 */
namespace SharpZalvabexGfx
{
    public class Buffer
    {
    }
}
