// Replacement for the WDDX.NET serializer (no registry serves it): writes WDDX 1.0 packets.
using System;
using System.Globalization;
using System.Linq;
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
            if (obj is string text) {
                return "<string>" + SecurityElement.Escape(text) + "</string>";
            }
            if (obj is Array array) {
                return "<array length='" + array.Length + "'>" + string.Concat(array.Cast<object>().Select(serializeValue)) + "</array>";
            }
            // Booleans and dates become number elements here, unlike WDDX.NET, which writes
            // boolean and dateTime elements.
            return "<number>" + Convert.ToString(obj, CultureInfo.InvariantCulture) + "</number>";
        }
    }
}
