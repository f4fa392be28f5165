/*
 * Holds one XML-serializable motion sample: position, speed, current, PWM, state bytes, motor
 * voltage and temperatures, with each field written under the element name in its attribute. Two
 * points count as equal when they share a position and their timestamps differ by at most one
 * minute. The hash uses Position only, so equal points always hash the same.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace Sydeza.SelvoVel {
    [System.Xml.Serialization.XmlRootAttribute("MotionPoint", Namespace = "", IsNullable = false)]
    public class MotionPoint {
        [XmlElement("DateTime")]
        public DateTime DateTime { get; set; }

        [XmlElement("Position")]
        public int Position = 0;

        [XmlElement("Speed")]
        public int SpeedRpm = 0;

        [XmlElement("Current")]
        public int IMeasured = 0;

        [XmlElement("Pwm")]
        public int Pwm = 0;

        [XmlElement("PresentAction")]
        public byte PresentAction = 0;

        [XmlElement("MotionControlState")]
        public byte MotionControlState = 0;

        [XmlElement("ControlLoopState")]
        public byte ControlLoopState = 0;

        [XmlElement("MtrV")]
        public int MotorVoltage = 0;

        [XmlElement("CaseT")]
        public int CaseTemperature = 0;

        [XmlElement("AmbT")]
        public int AmbientTemperature = 0;

        /// <summary>
        /// Example: two points at 10:00:00 and 10:00:50, both at position 500, are equal. At
        /// 10:00:00 and 10:01:30 they are not, because Duration makes the gap absolute and it
        /// exceeds one minute.
        /// </summary>
        public override bool Equals(Object obj) {
            if (obj == null || !(GetType() == obj.GetType())){
                return false;
            }
            MotionPoint that = (MotionPoint)obj;
            TimeSpan span = (DateTime - that.DateTime).Duration();
            if(span.TotalMinutes>1){return false;}
            return (Position==that.Position);
        }

        public override int GetHashCode() {
            return Position;
        }
    }
}
