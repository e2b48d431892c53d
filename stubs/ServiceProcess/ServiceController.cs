// Stand-in for System.ServiceProcess.ServiceController (the Windows service controller).
// Its package throws PlatformNotSupportedException off Windows; the licence lookup only
// names the service and reads its name back, so that is all this class holds.
namespace System.ServiceProcess
{
    public class ServiceController
    {
        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; set; }
    }
}
