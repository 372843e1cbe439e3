/*
 * Creates and sets up a local-oscillator module driver from a model string and an instrument
 * resource. LoadLoModuleDriver creates the driver through InstrumentFactory and casts it to the
 * interface for that model. It then sets and aligns the system clock through the matching
 * SetSystemClock overload, and sets clock synchronization and the fast-write service value before
 * returning the driver. A model string that matches no case throws ApplicationException.
 */
using System;
using Keysight.ModularInstruments;
using Keysight.ModularInstruments.KtM9347;
using Keysight.ModularInstruments.MicroCIU;
using Keysight.ModularInstruments.M9xxxSupport;
using System.Runtime.Versioning;
using Keysight.Bios;

namespace Keysight.LORROVIK.mmWave
{
    static class DeviceFactory
    {
        public const string M9347A = "M9347A";
        public const string M9355A = "M9355A";
        public const string M9353A = "M9353A";
        public const string M9353B = "M9353B";

        /// <summary>
        /// The two cases differ only in the interface the driver is cast to and the clock source
        /// passed to SetSystemClock.
        /// </summary>
        public static IInstrument LoadLoModuleDriver(string deviceModel, string deviceVisaResource, bool syncClocks, bool fastWrite)
        {
            switch (deviceModel)
            {
                case M9347A:
                    {
                        IInstrument Result = new InstrumentFactory().Create(deviceVisaResource, false, string.Empty);
                        IM9347 localOscModuleDriver = Result as IM9347;
                        SetSystemClock(localOscModuleDriver, ClockSourceEnum.F_100MHz);
                        localOscModuleDriver.SynchronizationEnabled = syncClocks;
                        // The flag is sent as .NET bool text, "True" or "False".
                        localOscModuleDriver.Service.SetValue("USEWYVERNFASTWRITE", fastWrite.ToString());
                        return Result;
                    }
                case M9355A:
                    {
                        IInstrument Result = new InstrumentFactory().Create(deviceVisaResource, false, string.Empty);
                        IWyvernPhoenixDDS localOscModuleDriver = Result as IWyvernPhoenixDDS;
                        SetSystemClock(localOscModuleDriver, ClockSourceEnum.F_64MHz);
                        localOscModuleDriver.SynchronizationEnabled = syncClocks;
                        localOscModuleDriver.Service.SetValue("USEWYVERNFASTWRITE", fastWrite.ToString());
                        return Result;
                    }
                default:
                    throw new ApplicationException("The DeviceFactory doesn't know how to manufacture a " + deviceModel + ".");
            }
        }

        /// <summary>
        /// Sets the clock source, commits it with Apply, and only then runs the system clock
        /// alignment, so the alignment follows the newly applied source.
        /// </summary>
        private static void SetSystemClock(IM9347 synthesizer, ClockSourceEnum clockFrequency)
        {
            synthesizer.ClockSource = clockFrequency;
            synthesizer.Apply();
            synthesizer.DoSystemClockAlignment();
        }

        /// <summary>
        /// Follows the same three steps as the other overload, for the other driver interface.
        /// </summary>
        private static void SetSystemClock(IWyvernPhoenixDDS synthesizer, ClockSourceEnum clockFrequency)
        {
            synthesizer.ClockSource = clockFrequency;
            synthesizer.Apply();
            synthesizer.DoSystemClockAlignment();
        }
    }
}
