/*
 * Integer result codes: zero for success, negative values for failure and timeouts.
 */
namespace nportcmd.Cmd
{
    class DLLExecStatus
    {
        public const int DllSuccess = 0;
        public const int DllFail = -1;
        public const int DllTimeout = -4;
        public const int Dll_Timeout = -50;
    }
}
