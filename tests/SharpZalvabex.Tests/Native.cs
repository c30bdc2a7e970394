using System.Runtime.InteropServices;

/// <summary>
/// Plays the engine's part: makes a zeroed native object holding one reference, as the engine
/// hands them to the wrappers.
/// </summary>
static class Native
{
    public static unsafe T* New<T>() where T : unmanaged
    {
        T* p = (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));
        ((zalvabexGfx.GfxObject*)p)->refCount = 1;
        return p;
    }
}
