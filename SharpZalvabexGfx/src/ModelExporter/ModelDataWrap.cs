using System;

namespace ModelExporter
{
    /// <summary>
    /// Hands a native model to the exporter; it keeps the pointer and does not own it.
    /// </summary>
    public class ModelDataWrap
    {
        public IntPtr Model;

        public void SetModel(IntPtr model)
        {
            Model = model;
        }
    }
}
