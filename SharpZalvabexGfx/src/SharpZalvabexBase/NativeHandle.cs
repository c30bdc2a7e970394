/*
 * Wraps a 16-byte native slot whose first eight bytes hold a pointer to a native game view. The
 * constructor allocates the slot and zeroes it. The bool operator tests whether that pointer is
 * set, and the member-selection operator reads it out.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SharpZalvabexBase
{
    public class NativeHandle
    {
        /// <summary>
        /// Allocates an empty 16-byte slot; GameView releases it with Module1.FreeMemory.
        /// </summary>
        public unsafe NativeHandle()
        {
            m_ptr = (std.ValueSlot*)Module1.AllocateMemory(16uL);
            *m_ptr = default;
        }

        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Implicit()
        {
            // A freshly built handle returns false here because its slot was zeroed. A handle
            // whose m_ptr was set to null also returns false.
            bool a = m_ptr != null && *(long*)m_ptr != 0L;
            System.GC.KeepAlive(this);
            return a;
        }

        [SpecialName]
        public unsafe zalvabexGfx.GameView* op_MemberSelection()
        {
            zalvabexGfx.GameView* a = *(zalvabexGfx.GameView**)m_ptr;
            System.GC.KeepAlive(this);
            return a;
        }

        [SpecialName]
        public unsafe std.ValueSlot* op_PointerDereference()
        {
            return m_ptr;
        }

        public unsafe std.ValueSlot* m_ptr;
    }
}
