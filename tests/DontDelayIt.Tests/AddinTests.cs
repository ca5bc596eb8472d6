using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Xunit;

namespace DontDelayIt.Tests {
    // Each test leaves Outlook's add-in key for DontDelayIt as it found it.
    public class AddinTests : IDisposable {
        /// <summary>
        /// Outlook's add-in key for the DontDelayIt module; Dispose always deletes it and then
        /// rebuilds it from saved.
        /// </summary>
        const string KeyPath = @"Software\Microsoft\Office\Outlook\Addins\DontDelayIt.AddinModule";
        /// <summary>
        /// Null when the key did not exist before the test, so Dispose leaves it deleted; otherwise
        /// maps each value name to its value as read in the constructor.
        /// </summary>
        readonly Dictionary<string, object> saved;

        public AddinTests() {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath)) {
                this.saved = key == null ? null : key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
            }
        }

        public void Dispose() {
            // The false argument makes a missing key a no-op instead of an exception.
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            if (this.saved != null) {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath)) {
                    foreach (KeyValuePair<string, object> value in this.saved) {
                        // SetValue with an object picks the kind from the type: an int such as
                        // LoadBehavior goes back as a DWord, and a string as a string.
                        key.SetValue(value.Key, value.Value);
                    }
                }
            }
        }

        // Registers the add-in, runs the stand-in Outlook and returns what it printed, a step at a time.
        static string[] Outlook(params string[] args) {
            // Registers before every run, because an earlier test's Dispose may have removed the
            // key that Start reads.
            AddinModule.AddinRegister(typeof(AddinModule));
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Main prints with Console.WriteLine, so swapping Console.Out captures everything; the
            // finally restores it even when Main throws or the assert fails.
            Console.SetOut(output);
            try {
                // Main returns 1 after printing its usage, so malformed arguments fail here rather
                // than yielding empty steps.
                Assert.Equal(0, global::Outlook.Program.Main(args));
            } finally {
                Console.SetOut(console);
            }
            // Each Print call begins with "== ". Element 0 therefore holds the "Loaded add-in"
            // lines, element 1 the first event, and each later element one more event or click.
            // For compose with two clicks, that gives load, InspectorActivate, click, click.
            return output.ToString().Split(new[] { "== " }, StringSplitOptions.None);
        }

        [Fact]
        public void RegisteringWritesOutlooksAddinKeyAndUnregisteringRemovesIt() {
            AddinModule.AddinRegister(typeof(AddinModule));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath)) {
                Assert.Equal("DontDelayIt", key.GetValue("FriendlyName"));
                // A DWord value comes back as an int, so this compares int 3 with int 3.
                Assert.Equal(3, key.GetValue("LoadBehavior"));
            }
            AddinModule.AddinUnregister(typeof(AddinModule));
            // OpenSubKey returns null for a key that does not exist.
            Assert.Null(Registry.CurrentUser.OpenSubKey(KeyPath));
        }

        [Fact]
        public void OutlookLoadsTheRegisteredAddin() {
            string[] steps = Outlook("compose", "Hello", "Red");
            Assert.Contains("Loaded add-in DontDelayIt", steps[0]);
            // Start passes the Application through Wrap, so the add-in is expected to hold a COM
            // object rather than the plain managed class.
            Assert.True(Marshal.IsComObject(AddinModule.CurrentInstance.OutlookApp));
            Assert.Contains("Delay Rule Exception / Delay Rule\n  Button 'Delay on': pressed True, visible True", steps[1]);
        }

        [Theory]
        [InlineData("Button 'Delay off': pressed False, visible True", false, "Red, DontDelayIt")]
        [InlineData("Button 'Delay on': pressed True, visible False", true, "DontDelayIt", "sent")]
        public void AComposeWindowShowsItsMailsState(string button, bool pressed, params string[] mail) {
            // Index 1 is the InspectorActivate step.
            string step = Outlook(new[] { "compose", "Hello" }.Concat(mail).ToArray())[1];
            Assert.Contains(button, step);
            Assert.Contains("CheckBox ' ': pressed " + pressed, step);
        }

        [Fact]
        public void TheCategoryInTheMiddleOfTheListCountsAndIsRemoved() {
            // One click gives steps 1 (InspectorActivate) and 2 (after the click).
            string[] steps = Outlook("compose", "Hello", "Red, DontDelayIt, Blue", "button");
            Assert.Contains("Button 'Delay off': pressed False", steps[1]);
            Assert.Contains("Button 'Delay on': pressed True", steps[2]);
            // The (?i) flag makes the match case-insensitive, so the quoted category list must not
            // contain the category in any casing or position.
            Assert.DoesNotMatch("(?i)categories '[^']*dontdelayit", steps[2]);
        }

        [Fact]
        public void AnInlineReplyShowsItsStateOnTheMainWindowsRibbon() {
            string[] steps = Outlook("inline", "Re: Hello", "DontDelayIt");
            Assert.StartsWith("ExplorerInlineResponse", steps[1]);
            Assert.Contains("Button 'Delay off': pressed False", steps[1]);
            Assert.StartsWith("ExplorerActivate", steps[2]);
            Assert.Contains("Button 'Delay off': pressed False", steps[2]);
        }

        [Theory]
        [InlineData("button")]
        [InlineData("checkbox")]
        public void ClickingInAComposeWindowExemptsTheMailAndClickingAgainDelaysIt(string control) {
            // Two clicks of the same control: step 2 follows the first click, and step 3 follows
            // the second.
            string[] steps = Outlook("compose", "Hello", "Red, Blue", control, control);
            Assert.StartsWith("click " + control + ": subject '[DontDelayIt DEMO] Hello', categories 'Red, Blue, DontDelayIt'", steps[2]);
            Assert.Contains("Button 'Delay off': pressed False", steps[2]);
            Assert.Contains("CheckBox ' ': pressed False", steps[2]);
            Assert.DoesNotMatch("(?i)categories '[^']*dontdelayit", steps[3]);
            Assert.Contains("Button 'Delay on': pressed True", steps[3]);
            Assert.Contains("CheckBox ' ': pressed True", steps[3]);
        }

        [Fact]
        public void ClickingInAnInlineReplyExemptsTheMailAndClickingAgainDelaysIt() {
            // The subject and categories are empty. Steps 1 and 2 are ExplorerInlineResponse and
            // ExplorerActivate, then step 3 is the check box click and step 4 the button click.
            // The first click prefixes the empty subject with no trailing space.
            string[] steps = Outlook("inline", "", "", "checkbox", "button");
            Assert.StartsWith("click checkbox: subject '[DontDelayIt DEMO]', categories 'DontDelayIt'", steps[3]);
            Assert.Contains("Button 'Delay off': pressed False", steps[3]);
            Assert.StartsWith("click button: subject '[DontDelayIt DEMO]', categories ''", steps[4]);
            Assert.Contains("CheckBox ' ': pressed True", steps[4]);
        }
    }
}
