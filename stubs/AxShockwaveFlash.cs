// Stand-in for the Flash Player control: it plays nothing, only keeps the movie's variables.
using System.Collections.Generic;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects {
    public class AxShockwaveFlash : Control {

        private Dictionary<string, string> variables = new Dictionary<string, string>();

        public void SetVariable(string name, string value) {
            variables[name] = value;
        }

        public string GetVariable(string name) {
            variables.TryGetValue(name, out string value);
            return value;
        }
    }
}
