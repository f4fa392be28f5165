/*
 * Holds one input event as XML: when it happened, the input number and name, whether it is active,
 * and a code. The parameterless constructor is what XmlSerializer uses.
 */
using System;
using System.Xml.Serialization;
namespace Sydeza.SelvoVel {
    [System.Xml.Serialization.XmlRootAttribute("InputEvent", Namespace = "", IsNullable = false)]
    public class InputEvent {
        [XmlElement("Time")]
        public DateTime Time { get; set; }

        [XmlElement("Number")]
        public int Number { get; set; }

        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("Active")]
        public bool Active { get; set; }

        /// <summary>
        /// The property is named Code, but it is written and read as the XML element "Action".
        /// </summary>
        [XmlElement("Action")]
        public int Code { get; set; }

        public InputEvent() { }

        public InputEvent(DateTime dateTime, int input, string name, bool active, int code) {
            Time = dateTime;
            Number = input;
            Name = name;
            Active = active;
            Code = code;
        }
    }
}
