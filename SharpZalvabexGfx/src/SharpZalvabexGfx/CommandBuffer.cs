/*
 * Wraps a native game-view draw command buffer pointer for managed code. InternalCommandBuffer
 * holds that pointer along with projection and view matrices that setMatrix stores without using
 * them. The close method moves the pointer into a new InternalCommandBufferHandle and clears its
 * own field, but only when the buffer is marked as owned; otherwise it returns null and keeps the
 * pointer.
 */
using SharpZalvabexMath;

namespace SharpZalvabexGfx
{
    public class InternalCommandBufferHandle
    {
        public unsafe InternalCommandBufferHandle()
        {
            _obj = null;
        }

        public unsafe zalvabexGfx.GameViewDrawCommandBuffer* _obj;
    }

    public class InternalCommandBuffer
    {
        public unsafe InternalCommandBuffer()
        {
            owned = false;

            _obj = null;
        }

        /// <summary>
        /// Wraps a buffer that the engine hands to a draw hook; it stays the engine's, so close
        /// gives null.
        /// </summary>
        public unsafe InternalCommandBuffer(zalvabexGfx.GameViewDrawCommandBuffer* icb)
        {
            owned = false;

            _obj = icb;
        }

        public unsafe InternalCommandBufferHandle close()
        {
            if (owned)
            {
                InternalCommandBufferHandle ret = new InternalCommandBufferHandle();

                ret._obj = _obj;

                // Clearing the field after the copy leaves the pointer held only by the returned
                // handle.
                _obj = null;

                return ret;
            }
            return null;
        }

        public void setMatrix(Matrix4 proj, Matrix4 view)
        {
            _proj = proj;
            _view = view;
        }

        private Matrix4 _proj;
        private Matrix4 _view;

        private bool owned;

        public unsafe zalvabexGfx.GameViewDrawCommandBuffer* _obj;
    }
}
