// Stand-in for the LO module drivers, whose device is not here: InstrumentFactory hands out a
// simulated module that keeps, in order, each setting and command it is given. Its ToString is
// its resource and that record.
using System.Collections.Generic;
using Keysight.Bios;
using Keysight.ModularInstruments.KtM9347;
using Keysight.ModularInstruments.M9xxxSupport;
using Keysight.ModularInstruments.MicroCIU;

namespace Keysight.ModularInstruments
{
    public interface IInstrument
    {
    }

    public class InstrumentFactory
    {
        public IInstrument Create(string resource, bool idQuery, string options)
        {
            return new SimulatedModule(resource);
        }
    }

    public class SimulatedModule : IInstrument, IM9347, IWyvernPhoenixDDS
    {
        readonly string resource;
        readonly List<string> record = new List<string>();
        ClockSourceEnum clockSource;
        bool synchronizationEnabled;

        public SimulatedModule(string resource)
        {
            this.resource = resource;
            Service = new Service(record);
        }

        public ClockSourceEnum ClockSource
        {
            get => clockSource;
            set { clockSource = value; record.Add("ClockSource=" + value); }
        }

        public bool SynchronizationEnabled
        {
            get => synchronizationEnabled;
            set { synchronizationEnabled = value; record.Add("SynchronizationEnabled=" + value); }
        }

        public Service Service { get; }

        public void Apply() => record.Add("Apply");

        public void DoSystemClockAlignment() => record.Add("DoSystemClockAlignment");

        public override string ToString() => resource + ": " + string.Join(", ", record);
    }
}

namespace Keysight.ModularInstruments.KtM9347
{
    public interface IM9347
    {
        ClockSourceEnum ClockSource { get; set; }
        bool SynchronizationEnabled { get; set; }
        Service Service { get; }
        void Apply();
        void DoSystemClockAlignment();
    }
}

namespace Keysight.ModularInstruments.MicroCIU
{
    public interface IWyvernPhoenixDDS
    {
        ClockSourceEnum ClockSource { get; set; }
        bool SynchronizationEnabled { get; set; }
        Service Service { get; }
        void Apply();
        void DoSystemClockAlignment();
    }
}

namespace Keysight.ModularInstruments.M9xxxSupport
{
    public enum ClockSourceEnum
    {
        F_100MHz,
        F_64MHz
    }
}

namespace Keysight.Bios
{
    /// <summary>
    /// The driver's service values; each value set is added to its module's record.
    /// </summary>
    public class Service
    {
        readonly List<string> record;

        public Service(List<string> record)
        {
            this.record = record;
        }

        public void SetValue(string name, string value) => record.Add(name + "=" + value);
    }
}
