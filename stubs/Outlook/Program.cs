// Stand-in for Microsoft Outlook, the host program that loads the add-in: it registers an add-in as regasm
// does, loads and connects the registered add-ins, opens a mail in a compose window or as an inline reply,
// raises the add-ins' Outlook events, clicks their ribbon controls and prints what the ribbon shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using Microsoft.Win32;
using outlook = Microsoft.Office.Interop.Outlook;

namespace Outlook {
    public class Application : outlook._Application {
    }

    public class MailItem : outlook._MailItem {
        public string Subject { get; set; }

        public string Categories { get; set; }

        public bool Sent { get; set; }
    }

    public class Inspector : outlook._Inspector {
        public object CurrentItem { get; set; }
    }

    public class Explorer : outlook._Explorer {
        public object ActiveInlineResponse { get; set; }
    }

    public class RibbonControl : IRibbonControl {
        public string Id { get; set; }

        public object Context { get; set; }
    }

    public static class Program {
        const string AddinsKey = @"Software\Microsoft\Office\Outlook\Addins";
        const string Usage = "usage: Outlook.exe register|unregister <add-in dll>\n"
            + "       Outlook.exe compose <subject> <categories> [sent] [button|checkbox]...\n"
            + "       Outlook.exe inline <subject> <categories> [button|checkbox]...";

        public static int Main(string[] args) {
            string command = args.Length > 0 ? args[0] : null;
            if (args.Length == 2 && (command == "register" || command == "unregister")) {
                Register(Assembly.LoadFrom(args[1]), command == "register" ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute));
                PrintAddins();
                return 0;
            }
            bool compose = command == "compose";
            bool sent = compose && args.Length > 3 && args[3] == "sent";
            string[] clicks = args.Skip(sent ? 4 : 3).ToArray();
            if ((!compose && command != "inline") || args.Length < 3 || clicks.Any(c => c != "button" && c != "checkbox")) {
                Console.WriteLine(Usage);
                return 1;
            }
            List<ADXAddinModule> addins = Start();
            MailItem mail = new MailItem { Subject = args[1], Categories = args[2], Sent = sent };
            object window;
            ADXRibbons ribbon;
            if (compose) {
                window = new Inspector { CurrentItem = mail };
                ribbon = ADXRibbons.msrOutlookMailCompose;
                foreach (ADXOutlookAppEvents events in Components<ADXOutlookAppEvents>(addins)) {
                    events.OnInspectorActivate(Wrap(window), sent ? "Sent Items" : "Drafts");
                }
                Print("InspectorActivate", mail, addins, ribbon);
            } else {
                window = new Explorer { ActiveInlineResponse = mail };
                ribbon = ADXRibbons.msrOutlookExplorer;
                foreach (ADXOutlookAppEvents events in Components<ADXOutlookAppEvents>(addins)) {
                    events.OnExplorerInlineResponse(Wrap(mail));
                }
                Print("ExplorerInlineResponse", mail, addins, ribbon);
                foreach (ADXOutlookAppEvents events in Components<ADXOutlookAppEvents>(addins)) {
                    events.OnExplorerActivate(Wrap(window));
                }
                Print("ExplorerActivate", mail, addins, ribbon);
            }
            foreach (string click in clicks) {
                Type type = click == "button" ? typeof(ADXRibbonButton) : typeof(ADXRibbonCheckBox);
                foreach (ADXAddinModule addin in addins) {
                    // Outlook sends one onAction callback for the single control clicked. Here
                    // each click word calls OnAction for every button, or every check box, in the
                    // groups of this ribbon's tabs, across all loaded add-ins.
                    foreach (ADXRibbonControl control in Tabs(addin, ribbon).SelectMany(t => t.Controls.OfType<ADXRibbonGroup>()).SelectMany(g => g.Controls).Where(c => c.GetType() == type)) {
                        addin.OnAction(new RibbonControl { Id = control.Id, Context = Wrap(window) });
                    }
                }
                Print("click " + click, mail, addins, ribbon);
            }
            return 0;
        }

        // What regasm does: calls the assembly's registration functions with their type.
        static void Register(Assembly assembly, Type attribute) {
            foreach (Type type in assembly.GetExportedTypes()) {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)) {
                    if (method.IsDefined(attribute, false)) {
                        method.Invoke(null, new object[] { type });
                    }
                }
            }
        }

        static void PrintAddins() {
            using (RegistryKey addins = Registry.CurrentUser.OpenSubKey(AddinsKey)) {
                string[] names = addins == null ? new string[0] : addins.GetSubKeyNames();
                if (names.Length == 0) {
                    Console.WriteLine("No add-ins are registered.");
                }
                foreach (string name in names) {
                    using (RegistryKey key = addins.OpenSubKey(name)) {
                        Console.WriteLine("Registered add-in {0} ({1}), LoadBehavior {2}", key.GetValue("FriendlyName"), name, key.GetValue("LoadBehavior"));
                    }
                }
            }
        }

        // Creates and connects each add-in registered to load at start.
        static List<ADXAddinModule> Start() {
            List<ADXAddinModule> addins = new List<ADXAddinModule>();
            using (RegistryKey keys = Registry.CurrentUser.OpenSubKey(AddinsKey)) {
                foreach (string name in keys == null ? new string[0] : keys.GetSubKeyNames()) {
                    using (RegistryKey key = keys.OpenSubKey(name)) {
                        if (3.Equals(key.GetValue("LoadBehavior"))) {
                            Type type = Assembly.LoadFrom((string)key.GetValue("CodeBase")).GetType((string)key.GetValue("Class"), true);
                            ADXAddinModule addin = (ADXAddinModule)Activator.CreateInstance(type);
                            addin.OnConnection(Wrap(new Application()));
                            addins.Add(addin);
                            Console.WriteLine("Loaded add-in {0}", addin.AddinName);
                        }
                    }
                }
            }
            if (addins.Count == 0) {
                Console.WriteLine("No add-in is registered to load.");
            }
            return addins;
        }

        // Outlook hands COM objects, a new one for each call.
        static object Wrap(object o) {
            return outlook.ComObjectMarshaler.GetInstance(null).MarshalNativeToManaged(Marshal.GetIUnknownForObject(o));
        }

        static IEnumerable<T> Components<T>(List<ADXAddinModule> addins) {
            return addins.SelectMany(a => a.GetContainer().Components.OfType<T>());
        }

        static IEnumerable<ADXRibbonTab> Tabs(ADXAddinModule addin, ADXRibbons ribbon) {
            return addin.GetContainer().Components.OfType<ADXRibbonTab>().Where(t => t.Ribbons == ribbon);
        }

        static void Print(string step, MailItem mail, List<ADXAddinModule> addins, ADXRibbons ribbon) {
            Console.WriteLine("== {0}: subject '{1}', categories '{2}'", step, mail.Subject, mail.Categories);
            foreach (ADXAddinModule addin in addins) {
                foreach (ADXRibbonTab tab in Tabs(addin, ribbon)) {
                    foreach (ADXRibbonGroup group in tab.Controls.OfType<ADXRibbonGroup>()) {
                        Console.WriteLine("{0} / {1}", tab.Caption, group.Caption);
                        foreach (ADXRibbonControl c in group.Controls) {
                            Console.WriteLine("  {0} '{1}': pressed {2}, visible {3}, super tip '{4}'", c.GetType().Name.Substring(9), c.Caption, c.Pressed, c.Visible, c.SuperTip);
                        }
                    }
                }
            }
        }
    }
}
