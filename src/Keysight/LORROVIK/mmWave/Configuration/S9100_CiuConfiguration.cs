/*
 * Describes the CIU configuration file in the shape XmlSerializer reads. Devices, heads and
 * connector definitions are each held as an array, and their fields are XML attributes. The
 * connector class serves both for the connectors a head lists and for the shared definitions that
 * ConfigurationWrapper.GetConnector looks up by Type.
 */
using System.Xml.Serialization;

namespace Keysight.LORROVIK.mmWave.Configuration
{
    /// <summary>
    /// The CIU configuration file, as read by ConfigurationWrapper.
    /// </summary>
    public class S9100_CiuConfiguration
    {
        /// <summary>
        /// XmlSerializer takes the array's wrapper element from the property name, so devices sit
        /// as Device elements inside a DeviceCollection element.
        /// </summary>
        [XmlArrayItem("Device")]
        public S9100_CiuConfigurationDevice[] DeviceCollection { get; set; }

        [XmlArrayItem("Head")]
        public S9100_CiuConfigurationHead[] HeadCollection { get; set; }

        /// <summary>
        /// The wrapper element here is named ConnectorConnection, after the property, not
        /// ConnectorCollection.
        /// </summary>
        [XmlArrayItem("Connector")]
        public S9100_CiuConfigurationConnector[] ConnectorConnection { get; set; }
    }

    public class S9100_CiuConfigurationDevice
    {
        [XmlAttribute]
        public string Model { get; set; }

        [XmlAttribute]
        public string VisaResource { get; set; }
    }

    public class S9100_CiuConfigurationHead
    {
        /// <summary>
        /// A head's Connector elements carry ConnectorId and Type, and Type names a definition in
        /// ConnectorConnection.
        /// </summary>
        [XmlArrayItem("Connector")]
        public S9100_CiuConfigurationConnector[] Connectors { get; set; }
    }

    /// <summary>
    /// A head's connector, or a connector definition in ConnectorConnection.
    /// </summary>
    public class S9100_CiuConfigurationConnector
    {
        [XmlAttribute]
        public string ConnectorId { get; set; }

        [XmlAttribute]
        public string Type { get; set; }
    }
}
