using System;
using Mueller.Wddx;
using AxShockwaveFlashObjects;
using Microsoft.Win32;
using System.Windows.Forms;

namespace SharpFlash {
    /**
        *
        * Entry point for system registry commands sent from Flash.
        *
        * @history sampleFlash 1.0.0
        *
        */
    public class sfSystemRegistry {

        #region Constructor
 
        /**
         *
         * Constructor.
         * Not used since all methods are Static
         *
         * @history sampleFlash 1.0.0
         *
         */
        public sfSystemRegistry() {
        }

        #endregion

        #region Static public methods

        /**
         *
         * Handles commands sent from Flash.
         *
         * @param list	"|" separated list
         * @param method	"read", "write", "removeValue" or "removeKey"
         * @see read
         * @see write
         * @see removeValue
         * @see removeKey
         *
         */
        public static void Command(Form form, AxShockwaveFlash flashApp, string list, string method) {

            // Matching is exact and case-sensitive; any other method string, including null, falls
            // through with no handler called and no error raised back to Flash.
            switch (method) {

                // The same list string goes to every handler unparsed, so splitting on "|" is left
                // to each handler.
                case "read": {

                   // Form and flashApp are passed through unchanged so a handler can answer Flash
                   // or show UI on the owning form.
                   read(form, flashApp, list);

                   break;

                }

                // Order of the cases has no effect; each name maps to exactly one handler and
                // breaks, so no command runs two handlers.
                case "removeKey": {

                   removeKey(form, flashApp, list);

                   break;

                }

                case "removeValue": {

                   removeValue(form, flashApp, list);

                   break;

                }

                case "write": {

                   write(form, flashApp, list);

                   break;

                }

            }

        }

        /**
        *
        * Handles the "read" command.
        * Method is called from Flash.
        * List: "key|value name|Flash variable"
        *
        * @see sfSystemRegistry.Command
        *
        */
        public static void read(Form form, AxShockwaveFlash flashApp, string list) {
            string[] items = list.Split('|');
            flashApp.SetVariable(items[2], wddxSerializer.Serialize(Registry.GetValue(items[0], items[1], null)));
        }

        /**
        *
        * Handles the "removeKey" command.
        * Method is called from Flash.
        * List: "key"
        *
        * @see sfSystemRegistry.Command
        *
        */
        public static void removeKey(Form form, AxShockwaveFlash flashApp, string list) {
            int last = list.LastIndexOf('\\');
            using (RegistryKey parent = openKey(list.Substring(0, last))) {
                parent?.DeleteSubKeyTree(list.Substring(last + 1), false);
            }
        }

        /**
         *
         * Handles the "removeValue" command.
         * Method is called from Flash.
         * List: "key|value name"
         *
         * @see sfSystemRegistry.Command
         *
         */
        public static void removeValue(Form form, AxShockwaveFlash flashApp, string list) {
            string[] items = list.Split('|');
            using (RegistryKey key = openKey(items[0])) {
                key?.DeleteValue(items[1], false);
            }
        }

        /**
         *
         * Handles the "write" command.
         * Method is called from Flash.
         * List: "key|value name|value"
         *
         * @see sfSystemRegistry.Command
         *
         */
        public static void write(Form form, AxShockwaveFlash flashApp, string list) {
            string[] items = list.Split('|');
            Registry.SetValue(items[0], items[1], items[2]);
        }

        #endregion

        #region Static private methods

        // Opens a key named in full for writing
        private static RegistryKey openKey(string name) {
            string[] parts = name.Split(new char[] { '\\' }, 2);
            RegistryKey[] roots = { Registry.ClassesRoot, Registry.CurrentConfig, Registry.CurrentUser, Registry.LocalMachine, Registry.Users };
            return Array.Find(roots, root => root.Name == parts[0]).OpenSubKey(parts[1], true);
        }

        #endregion

        #region Static private properties

        // Instance of WddxSerializer class used for sending and recieving structures to Flash
        private static WddxSerializer wddxSerializer = new WddxSerializer();

        #endregion


    }
}
