/*
 * Checks that MAPPED_RECT reads like the native struct, an int pitch followed by a pointer. The
 * test writes both fields into unmanaged memory by hand and reads them back with PtrToStructure.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace VR_Start.Tests
{
    /// <summary>
    /// The DXGI declarations against the native layout.
    /// </summary>
    public class Direct3D11Tests
    {
        [Fact]
        public void A_mapped_rect_reads_the_pitch_and_the_native_pointer_to_the_bits()
        {
            IntPtr native = Marshal.AllocHGlobal(2 * IntPtr.Size);
            try
            {
                IntPtr bits = new IntPtr(0x12345678);
                Marshal.WriteInt32(native, 0, 5120);
                // The pointer is written at offset IntPtr.Size, so on 64-bit the struct must pad
                // the pitch to eight bytes.
                Marshal.WriteIntPtr(native, IntPtr.Size, bits);
                MAPPED_RECT rect = (MAPPED_RECT)Marshal.PtrToStructure(native, typeof(MAPPED_RECT));
                Assert.Equal(5120, rect.Pitch);
                Assert.Equal(bits, rect.pBits);
            }
            finally
            {
                Marshal.FreeHGlobal(native);
            }
        }
    }
}
