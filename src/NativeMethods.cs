/*
 * Splits a Windows command line into separate argument strings by calling the shell's
 * CommandLineToArgvW. It copies each native string into a managed array and then frees the native
 * block with LocalFree. It also declares a delegate shape for window message handlers, which
 * return a result and report through an out flag whether they handled the message.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace scm
{
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods
    {
        [DllImport("shell32.dll", EntryPoint = "CommandLineToArgvW", CharSet = CharSet.Unicode)]
        private static extern IntPtr _CommandLineToArgvW(
            [MarshalAs(UnmanagedType.LPWStr)]
            string cmdLine,
            out Int32 numArgs);

        [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
        private static extern IntPtr _LocalFree(IntPtr hMem);

        public static String[] CommandLineToArgvW(String cmdLine)
        {
            IntPtr argv = IntPtr.Zero;
            try
            {
                int numArgs = 0;
                // The returned array and the strings it points to sit in one allocated block, so
                // they are copied out before the finally block frees it.
                argv = _CommandLineToArgvW(cmdLine, out numArgs);
                if (argv == IntPtr.Zero)
                {
                    throw new System.ComponentModel.Win32Exception();
                }

                String[] result = new String[numArgs];
                for (int i = 0; i < numArgs; i++)
                {
                    // Each entry is one pointer-sized slot, so entry i sits at i times 4 bytes in
                    // a 32-bit process or i times 8 in a 64-bit one; for example, the third
                    // argument is read at byte 16 on 64-bit.
                    IntPtr currArg = Marshal.ReadIntPtr(argv, i * Marshal.SizeOf(typeof(IntPtr)));
                    result[i] = Marshal.PtrToStringUni(currArg);
                }

                return result;
            }
            finally
            {
                // Runs on both the return and the throw path, so the block is released even when
                // copying fails; when the call failed, argv is still zero here.
                _LocalFree(argv);
            }
        }

        public delegate IntPtr MessageHandler(WM uMsg, IntPtr wParam, IntPtr lParam, out bool handled);
    }
}
