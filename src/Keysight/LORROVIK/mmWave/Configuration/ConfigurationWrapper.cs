/*
 * Reads a CIU configuration from an XML file in the common application data folder, once, during
 * construction, and exposes its devices and heads. If the file is missing, construction throws
 * FileNotFoundException. Every lookup afterwards searches the loaded object: a head matches when
 * any of its connectors has the given id, and a connector matches on its exact type string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Keysight.Uxm.Platform.Logging;
using Keysight.Uxm.Platform.Logging.Trace;

namespace Keysight.LORROVIK.mmWave.Configuration
{
    internal class ConfigurationWrapper
    {
        readonly 
            S9100_CiuConfiguration Configuration;
        string 
            configurationFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Keysight", "S9100A", "Ciu-Configuration.xml");

        readonly TraceLogger Logger = new TraceLogger();


        public ConfigurationWrapper()
        {
            if (!File.Exists(configurationFile))
                throw new FileNotFoundException($"The CIU Configuration {configurationFile} needs to be installed.");

            Logger.WriteLine(ELogLevel.Debug, $"Loading head configuration from {configurationFile}");

            // The file is opened read-only, and the stream and reader are disposed once
            // deserialization ends, so the file is not held after construction.
            using (var stream = new FileStream(configurationFile, FileMode.Open, FileAccess.Read))
            {
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    var serializer = new XmlSerializer(typeof(S9100_CiuConfiguration));
                    Configuration = serializer.Deserialize(reader) as S9100_CiuConfiguration;
                }
            }
        }

        public IEnumerable<S9100_CiuConfigurationDevice> Devices => Configuration.DeviceCollection;

        public IEnumerable<S9100_CiuConfigurationHead> Heads => Configuration.HeadCollection;

        public bool TryFindHeadConfiguration(string connectorId, out S9100_CiuConfigurationHead headConfig)
        {
            // The first head in collection order with a matching connector wins, and string
            // equality here is case-sensitive.
            foreach(var head in Heads)
                if (head.Connectors.Any(connector => connector.ConnectorId == connectorId))
                {
                    headConfig = head;
                    return true;
                }
            // An out parameter must be assigned on every path, so a miss yields null with false.
            headConfig = null;
            return false;
        }

        public S9100_CiuConfigurationConnector GetConnector(string connectorType)
        {
            // An unknown type throws instead of returning null.
            foreach (var connector in Configuration.ConnectorConnection)
                if (connector.Type == connectorType)
                    return connector;

            throw new ApplicationException($"Configuration error, encountered an unknown connector type {connectorType} from the system configuration file.");
        }
    }
}
