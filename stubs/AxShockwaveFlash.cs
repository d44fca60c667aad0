// Stand-in for the Flash Player ActiveX control: it plays no movie, only keeps the movie's variables.
using System.Collections.Generic;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects {
    public class AxShockwaveFlash : Control {

        private Dictionary<string, string> variables = new Dictionary<string, string>();

        public void SetVariable(string name, string value) {
            variables[name] = value;
        }

        public string GetVariable(string name) {
            string value;
            variables.TryGetValue(name, out value);
            return value;
        }
    }
}
