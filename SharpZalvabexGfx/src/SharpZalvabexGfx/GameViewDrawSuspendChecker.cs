/*
 * Base check that allows game view drawing; subclasses can override drawEnable.
 */
namespace SharpZalvabexGfx
{
    public class GameViewDrawSuspendChecker
    {
        public virtual bool drawEnable()
        {
            return true;
        }
    }
}
