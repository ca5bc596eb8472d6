// Stand-in for Outlook's interop assembly (Microsoft.Office.Interop.Outlook), which no package registry
// serves: the COM interfaces that DontDelayIt and the stand-in Outlook use, with only the members they call.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook {
    [ComImport, Guid("00063001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _Application {
    }

    [ComImport, Guid("00063005-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _Inspector {
        object CurrentItem {
            // Outlook's interop assembly declares CurrentItem and ActiveInlineResponse as plain
            // object returns; the ComObjectMarshaler on them is this stub's own addition.
            [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(ComObjectMarshaler))]
            get;
        }
    }

    [ComImport, Guid("00063005-0000-0000-C000-000000000046")]
    public interface Inspector : _Inspector {
    }

    [ComImport, Guid("00063003-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _Explorer {
        object ActiveInlineResponse {
            [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(ComObjectMarshaler))]
            get;
        }
    }

    [ComImport, Guid("00063003-0000-0000-C000-000000000046")]
    public interface Explorer : _Explorer {
    }

    [ComImport, Guid("00063034-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _MailItem {
        string Subject { get; set; }
        string Categories { get; set; }
        bool Sent { get; }
    }

    [ComImport, Guid("00063034-0000-0000-C000-000000000046")]
    public interface MailItem : _MailItem {
    }

    // Hands an item or window that crosses COM over as a COM object, as Outlook's own objects are.
    public class ComObjectMarshaler : ICustomMarshaler {
        [ComImport, Guid("4C4F7A86-3C2E-4E0B-9C1D-2F6A1B7E5D10")]
        class ComObject {
        }

        static readonly ComObjectMarshaler Instance = new ComObjectMarshaler();

        public static ICustomMarshaler GetInstance(string cookie) {
            return Instance;
        }

        public object MarshalNativeToManaged(IntPtr pNativeData) {
            return Marshal.GetTypedObjectForIUnknown(pNativeData, typeof(ComObject));
        }

        public IntPtr MarshalManagedToNative(object managedObj) {
            return Marshal.GetIUnknownForObject(managedObj);
        }

        public void CleanUpNativeData(IntPtr pNativeData) {
        }

        public void CleanUpManagedData(object managedObj) {
        }

        public int GetNativeDataSize() {
            return -1;
        }
    }
}
