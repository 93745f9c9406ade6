/*
 * Base for helpers that listen to a Device's AT responses. Initialise stores the device and
 * subscribes only the handlers a subclass overrides to non-null. Each response is then passed on
 * directly or, if a dispatcher queue was given, posted to that queue so the handlers run on its
 * thread.
 */
using Microsoft.UI.Dispatching;

namespace s_center2.u_connectXpress
{
    public abstract class DeviceManager
    {
        private DispatcherQueue queue;

        public Device Device { get; private set; }

        protected virtual Device.CommandResponseHandler CommandResponse => null;

        protected virtual Device.UnsolicitedResponseHandler UnsolicitedResponse => null;

        /// <summary>
        /// Must be called before Device is used; each call adds another subscription on the given
        /// device.
        /// </summary>
        public void Initialise(Device device, DispatcherQueue dispatcherQueue = null)
        {
            queue = dispatcherQueue;

            Device = device;
            if (CommandResponse != null) Device.CommandResponse += Device_CommandResponse;
            if (UnsolicitedResponse != null) Device.UnsolicitedResponse += Device_OnUnsolicitedResponse;
        }

        private void Device_CommandResponse(Device device, AtCommand command, AtResponse response)
        {
            if (queue == null)
            {
                CommandResponse(device, command, response);
                return;
            }

            // Not awaited; the handler runs later, after this method has returned.
            queue.TryEnqueue(() => CommandResponse(device, command, response));
        }

        private void Device_OnUnsolicitedResponse(Device device, UnsolicitedResponse response)
        {
            if (queue == null)
            {
                UnsolicitedResponse(device, response);
                return;
            }

            queue.TryEnqueue(() => UnsolicitedResponse(device, response));
        }
    }
}
