using System;
using System.Runtime.InteropServices;

namespace lantero
{
    /// <summary>
    /// A native program that loads this library may leave the floating-point unit in a state that
    /// .NET code does not expect; Invoke puts it back in its default state.
    /// </summary>
    public static class FixFPU
    {
        // glibc's FE_DFL_ENV, ((const fenv_t *) -1), on x86 and Arm alike
        private static readonly IntPtr FE_DFL_ENV = new IntPtr(-1);

        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void _fpreset();

        [DllImport("libm.so.6", CallingConvention = CallingConvention.Cdecl)]
        private static extern int fesetenv(IntPtr envp);

        public static void Invoke()
        {
            if (OperatingSystem.IsWindows())
            {
                _fpreset();
            }
            else
            {
                fesetenv(FE_DFL_ENV);
            }
        }
    }
}
