/*
 * Runs one registry command, method from args[0] and list from args[1], through a form-hosted
 * Flash control, then prints each further argument's movie variable.
 */
using System;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using SharpFlash;

class Program {
    static void Main(string[] args) {
        Form form = new Form();
        AxShockwaveFlash flashApp = new AxShockwaveFlash();
        form.Controls.Add(flashApp);
        sfSystemRegistry.Command(form, flashApp, args[1], args[0]);
        for (int i = 2; i < args.Length; i++) {
            Console.WriteLine(args[i] + " = " + flashApp.GetVariable(args[i]));
        }
    }
}
