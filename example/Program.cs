using System;
using Keysight.LORROVIK.mmWave;
using Keysight.LORROVIK.mmWave.Configuration;

namespace Example
{
    /// <summary>
    /// Plays the library's caller: loads the installed configuration, then the driver of each of
    /// its devices, then the head of each connector id given as an argument.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine($"Version {ThisAssembly.Git.SemVer.Major}.{ThisAssembly.Git.SemVer.Minor}.{ThisAssembly.Git.SemVer.Patch} ({ThisAssembly.Git.Commit})");
            var configuration = new ConfigurationWrapper();

            foreach (var device in configuration.Devices)
                Console.WriteLine($"{device.Model} driver at {DeviceFactory.LoadLoModuleDriver(device.Model, device.VisaResource, true, true)}");

            foreach (var connectorId in args)
            {
                if (!configuration.TryFindHeadConfiguration(connectorId, out var head))
                {
                    Console.WriteLine($"{connectorId}: no head lists this connector.");
                    continue;
                }
                Console.WriteLine($"{connectorId}: its head's connectors:");
                foreach (var connector in head.Connectors)
                    Console.WriteLine($"  {connector.ConnectorId} {configuration.GetConnector(connector.Type).Type}");
            }
        }
    }
}
