/*
 * A constructor-only demo that wraps an int and a string in Metadata, reads one back through the
 * non-generic IMetadata, and prints a small dictionary of wrapped values to the console.
 */
using System;

namespace Sydeza.SelvoVel.PacketInformation {
    public class ClassMetaTest {
        public ClassMetaTest() {
            int age = 23;
            string name = "lucy";

            IMetadata data1 = new Metadata<int>(age);
            IMetadata data2 = new Metadata<string>(name);

            // Data is typed object here, so it must be unboxed to int before it can be converted
            // to uint.
            var val1 = (uint)(int)data1.Data;
            var dict = new System.Collections.Generic.Dictionary<string, IMetadata>();
            dict["age"] = new Metadata<int>(23);
            dict["name"] = new Metadata<string>("lucy");

            foreach (var pair in dict)
            {
                Console.WriteLine("{0}, {1}", pair.Key, pair.Value.Data);
            }
        }
    }
}
