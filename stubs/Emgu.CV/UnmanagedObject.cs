// Stand-in for Emgu CV's Emgu.Util.UnmanagedObject: not the real library. Ptr is a handle that
// CvInvoke turns back into the object; it stays valid until Dispose.
using System;
using System.Runtime.InteropServices;

namespace Emgu.Util
{
    public abstract class UnmanagedObject : IDisposable
    {
        private GCHandle handle;

        public IntPtr Ptr
        {
            get
            {
                if (!handle.IsAllocated)
                {
                    handle = GCHandle.Alloc(this);
                }
                return GCHandle.ToIntPtr(handle);
            }
        }

        internal static object FromPtr(IntPtr ptr)
        {
            return GCHandle.FromIntPtr(ptr).Target;
        }

        public void Dispose()
        {
            if (handle.IsAllocated)
            {
                handle.Free();
            }
        }
    }
}
