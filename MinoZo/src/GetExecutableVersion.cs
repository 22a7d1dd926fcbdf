using System;
using System.Security.Permissions;
namespace MinoZo
{
    /// <summary>
    /// This class is used to store an opaque handle that must be released with a specified method.
    /// </summary>
    [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
    internal sealed class SafeObjectHandle :
        Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid
    {
        // This handle class will hide this inherited constructor
        private SafeObjectHandle() : base(true) { }

        /// <summary>
        /// With ownsHandle false the wrapper never closes the handle, so the caller stays
        /// responsible for releasing it.
        /// </summary>
        internal SafeObjectHandle(IntPtr preexistingHandle, bool ownsHandle) : base(ownsHandle)
        {
            SetHandle(preexistingHandle);
        }

        protected override bool ReleaseHandle()
        {
            // Runs at most once, and only for a handle that is neither 0 nor -1; returning false
            // reports a failed release.
            return NativeMethods.CloseHandle(handle);
        }
    }

    /// <summary>
    /// This class is used to store an opaque handle that must be released with a specified method.
    /// </summary>
    [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
    internal sealed class SafeProcessHandle :
        Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid
    {
        // This handle class will hide this inherited constructor
        private SafeProcessHandle() : base(true) { }

        /// <summary>
        /// Same ownership rule as SafeObjectHandle: pass false for a handle this wrapper must not
        /// close.
        /// </summary>
        internal SafeProcessHandle(IntPtr preexistingHandle, bool ownsHandle) : base(ownsHandle)
        {
            SetHandle(preexistingHandle);
        }

        protected override bool ReleaseHandle()
        {
            return NativeMethods.CloseHandle(handle);
        }
    }
}
