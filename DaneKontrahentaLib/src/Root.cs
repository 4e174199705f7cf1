/*
 * Deserialization target for the GUS search response: a root element holding the dane records.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DaneKontrahentaLib
{
    [XmlRoot(ElementName = "root")]
    public class Root
    {
        [XmlElement(ElementName = "dane")]
        public List<KontrahentDane> KontrahentDaneGusList { get; set; }
    }
}
