using System;
using System.ServiceModel;
using System.Threading;
using MinoFen.Implementations;

namespace MinoFen
{
    /// <summary>
    /// Self-host: opens the EClaims and CalraVoDB services as App.config describes them and runs
    /// until the process is stopped.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            ServiceHost eClaimsHost = new ServiceHost(typeof(EClaims));
            ServiceHost calraVoDBHost = new ServiceHost(typeof(CalraVoDB));
            eClaimsHost.Open();
            calraVoDBHost.Open();
            Console.WriteLine("Services open.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
