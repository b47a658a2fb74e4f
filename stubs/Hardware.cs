// Stand-in for the maker's Hardware library and its light controllers, which can't be had here.
// SimLightController keeps the outputs it is given and logs them; it opens no connection.
using CommonLibrary;

namespace Hardware
{
    public interface IElecOutputDevice
    {
        void SetOutput(double output1, double output2);
    }

    public class SimLightController : IElecOutputDevice
    {
        private string _ip;
        private uint _lightPort;

        public SimLightController(string ip, string comPort, uint lightPort, double maxVoltage, double lightLimitH)
        {
            _ip = ip;
            _lightPort = lightPort;
        }

        public double Output1 { get; private set; }

        public double Output2 { get; private set; }

        public void SetOutput(double output1, double output2)
        {
            Output1 = output1;
            Output2 = output2;
            UILogFile.WriteLog("SimLightController " + _ip + " port " + _lightPort + ": output " + output1 + ", " + output2);
        }
    }
}
