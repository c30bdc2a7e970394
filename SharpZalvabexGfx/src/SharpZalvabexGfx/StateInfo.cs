/*
 * Holds one set of depth, stencil and color-write settings, and standard builds the default set.
 */
namespace SharpZalvabexGfx
{
    public struct StateInfo
    {
        public static StateInfo standard()
        {
            // new StateInfo() zeroes every field, and standard then assigns all fourteen of them
            // explicitly.
            StateInfo info = new StateInfo();

            // kLEQUAL passes fragments at equal depth, so geometry redrawn at the same depth is
            // kept.
            info.depthFunc = FUNCTYPE.kLEQUAL;

            info.stencilFunc = FUNCTYPE.kALWAYS;
            info.stencilOpFail = STENCILOP.kKEEP;
            info.stencilOpDepthFail = STENCILOP.kKEEP;
            info.stencilOpPass = STENCILOP.kKEEP;

            info.depthTest = true;
            info.depthWrite = true;
            // With the stencil test off, the stencil function, ops, reference and zero mask have
            // no effect.
            info.stencilTest = false;
            info.stencilRef = 0;
            info.stencilMask = 0;
            info.colorWriteR = true;
            info.colorWriteG = true;
            info.colorWriteB = true;
            info.colorWriteA = true;
            return info;
        }

        public FUNCTYPE depthFunc;
        public FUNCTYPE stencilFunc;
        public STENCILOP stencilOpFail;
        public STENCILOP stencilOpDepthFail;
        public STENCILOP stencilOpPass;
        public bool colorWriteR;
        public bool colorWriteG;
        public bool colorWriteB;
        public bool colorWriteA;
        public bool depthTest;
        public bool depthWrite;
        public bool stencilTest;
        public uint stencilRef;
        public uint stencilMask;
    }
}
