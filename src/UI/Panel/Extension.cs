/*
 * Runs a delegate on a control's owning thread, blocking through Invoke from other threads and
 * calling it directly otherwise.
 */
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    public static class Extension
    {
        public static void InvokeIfRequired(this Control control, MethodInvoker action) 
        {
            if (control.InvokeRequired) 
            {
                control.Invoke(action);
            } else 
            {
                action();
            }
        }
    }
}
