using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace DontDelayIt.Tests {
    // Each test leaves Outlook's add-in key for DontDelayIt as it found it.
    public class AddinTests : IDisposable {
        const string KeyPath = @"Software\Microsoft\Office\Outlook\Addins\DontDelayIt.AddinModule";
        readonly Dictionary<string, object> saved;

        public AddinTests() {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath)) {
                this.saved = key == null ? null : key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
            }
        }

        public void Dispose() {
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            if (this.saved != null) {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath)) {
                    foreach (KeyValuePair<string, object> value in this.saved) {
                        key.SetValue(value.Key, value.Value);
                    }
                }
            }
        }

        [Fact]
        public void RegisteringWritesOutlooksAddinKeyAndUnregisteringRemovesIt() {
            AddinModule.AddinRegister(typeof(AddinModule));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath)) {
                Assert.Equal("DontDelayIt", key.GetValue("FriendlyName"));
                Assert.Equal(3, key.GetValue("LoadBehavior"));
            }
            AddinModule.AddinUnregister(typeof(AddinModule));
            Assert.Null(Registry.CurrentUser.OpenSubKey(KeyPath));
        }
    }
}
