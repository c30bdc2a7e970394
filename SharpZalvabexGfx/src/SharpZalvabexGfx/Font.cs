/*
 * Holds a pointer to a native font. setLeadingOffset passes both of its values to native code, and
 * does nothing while obj is null, which is how the constructor leaves it.
 */
namespace SharpZalvabexGfx
{
    public class Font
    {
        public unsafe Font()
        {
            obj = null;
        }

        public void setLeadingOffset(float pos, float line)
        {
            unsafe
            {
                if (obj != null)
                {
                    Module1.euw(obj, pos, line);
                }
                System.GC.KeepAlive(this);
            }
        }

        public unsafe zalvabexGfx.Font* obj;

        private unsafe zalvabexIO.StreamBase* m_stream;

        private uint m_fileSize;

        private unsafe byte* m_buffer;
    }
}
