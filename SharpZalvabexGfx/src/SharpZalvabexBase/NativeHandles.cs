namespace SharpZalvabexBase.ct.__l2
{
    /// <summary>
    /// Native callback storage; the wrappers only pass it by pointer.
    /// </summary>
    public struct CallbackHandle
    {
    }
}

namespace SharpZalvabexGfx.cv.__l2
{
    /// <summary>
    /// Native task storage; the wrappers only pass it by pointer.
    /// </summary>
    public struct TaskHandle
    {
    }
}
