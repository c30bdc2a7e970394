namespace SharpZalvabexGfx
{
    /// <summary>
    /// Wraps the view's native manipulator; the view owns it, so this wrapper never releases it.
    /// </summary>
    public class Manipulator
    {
        public unsafe zalvabexGfx.Manipulator* obj;

        public unsafe Manipulator(zalvabexGfx.Manipulator* m)
        {
            obj = m;
        }
    }
}
