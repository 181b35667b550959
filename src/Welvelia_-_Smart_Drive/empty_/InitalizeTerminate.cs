using System.Windows.Forms;

namespace PrileRia
{
    unsafe partial class Module1
    {

        internal static void AddJoystickInputEventCallback(JoystickEventCallbackT cb)
        {
            GlobalJoy.eventCallbackList.Add(cb);
        }
    }
}
