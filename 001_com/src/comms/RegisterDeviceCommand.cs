using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Registers the device with the server (registered for ReqRepType.RegisterDevice; nothing in
    /// the client builds one yet).
    /// </summary>
    public class RegisterDeviceCommand : WolfServiceCommand
    {
        public RegisterDeviceCommand()
        {
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.registerDevice = new ReqRegisterDevice();
        }
    }
}
