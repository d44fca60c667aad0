// Replacement for the WDDX.NET serializer, which no registry serves: writes WDDX 1.0 packets.
using System;
using System.Globalization;
using System.Security;

namespace Mueller.Wddx {
    public class WddxSerializer {

        public string Serialize(object obj) {
            return "<wddxPacket version='1.0'><header/><data>" + serializeValue(obj) + "</data></wddxPacket>";
        }

        private static string serializeValue(object obj) {
            if (obj == null) {
                return "<null/>";
            }
            if (obj is string) {
                return "<string>" + SecurityElement.Escape((string)obj) + "</string>";
            }
            Array array = obj as Array;
            if (array == null) {
                return "<number>" + Convert.ToString(obj, CultureInfo.InvariantCulture) + "</number>";
            }
            string items = "";
            foreach (object item in array) {
                items += serializeValue(item);
            }
            return "<array length='" + array.Length + "'>" + items + "</array>";
        }
    }
}
