// Stand-in for Add-in Express (namespace AddinExpress.MSO), which no package registry serves: the add-in
// module, its registration with Outlook, the ribbon controls and the Outlook events that DontDelayIt uses,
// with only the members that the add-in and the stand-in Outlook (stubs/Outlook) call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AddinExpress.MSO {
    public enum ADXOfficeHostApp { ohaOutlook }

    public enum ADXRibbons { msrOutlookMailCompose, msrOutlookExplorer }

    public enum ADXRibbonXControlSize { RibbonXControlSizeRegular, RibbonXControlSizeLarge }

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public delegate void ADXOlInspector_EventHandler(object sender, object inspector, string folderName);

    public delegate void ADXOlExplorer_EventHandler(object sender, object explorer);

    public delegate void ADXOlExplorerInlineResponse_EventHandler(object sender, object itemObject);

    // The control that Office calls back, and the window it sits in.
    public interface IRibbonControl {
        /// <summary>
        /// Office's own IRibbonControl also has a Tag property, which this stub does not declare.
        /// </summary>
        string Id { get; }
        object Context { get; }
    }

    public class ADXAddinModule : Component {
        public string AddinName { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public object HostApplication { get; private set; }

        public static ADXAddinModule CurrentInstance { get; private set; }

        public virtual IContainer GetContainer() {
            return null;
        }

        // Removes what the add-in put into the host's own menus; ribbons are built anew at each start.
        public virtual void UninstallControls() {
        }

        // The host connects the module when it loads it (IDTExtensibility2.OnConnection).
        public void OnConnection(object application) {
            this.HostApplication = application;
            CurrentInstance = this;
        }

        // Office's callback for a click on a ribbon control.
        public void OnAction(IRibbonControl control) {
            foreach (IComponent component in this.GetContainer().Components) {
                ADXRibbonControl c = component as ADXRibbonControl;
                if (c != null && c.Id == control.Id) {
                    c.Click(control);
                    return;
                }
            }
        }

        public static void ADXRegister(Type t) {
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t))
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AddinKey(module, t))) {
                key.SetValue("FriendlyName", module.AddinName);
                key.SetValue("LoadBehavior", 3, RegistryValueKind.DWord);
                // what regasm registers for the COM class, so that the host can create it
                key.SetValue("Class", t.FullName);
                key.SetValue("CodeBase", t.Assembly.Location);
            }
        }

        public static void ADXUnregister(Type t) {
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t)) {
                module.UninstallControls();
                Registry.CurrentUser.DeleteSubKeyTree(AddinKey(module, t), false);
            }
        }

        // ohaOutlook: Software\Microsoft\Office\Outlook\Addins\<ProgId>
        static string AddinKey(ADXAddinModule module, Type t) {
            return @"Software\Microsoft\Office\" + module.SupportedApps.ToString().Substring(3) + @"\Addins\" + Marshal.GenerateProgIdForType(t);
        }
    }

    // What every ribbon control has; it joins the module's container.
    public class ADXRibbonControl : Component {
        public ADXRibbonControl(IContainer container) {
            container.Add(this);
        }

        public string Id { get; set; }

        public string Caption { get; set; }

        public string SuperTip { get; set; }

        public ADXRibbons Ribbons { get; set; }

        public bool Pressed { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public event ADXRibbonOnAction_EventHandler OnClick;

        internal void Click(IRibbonControl control) {
            this.Pressed = !this.Pressed;
            if (this.OnClick != null) {
                this.OnClick(this, control, this.Pressed);
            }
        }
    }

    public class ADXRibbonTab : ADXRibbonControl {
        public ADXRibbonTab(IContainer container) : base(container) {
        }

        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();

        public string IdMso { get; set; }

        public string Context { get; set; }
    }

    public class ADXRibbonGroup : ADXRibbonControl {
        public ADXRibbonGroup(IContainer container) : base(container) {
        }

        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();

        public Color ImageTransparentColor { get; set; }

        public string InsertBeforeIdMso { get; set; }
    }

    public class ADXRibbonButton : ADXRibbonControl {
        public ADXRibbonButton(IContainer container) : base(container) {
        }

        public string Description { get; set; }

        public string ImageMso { get; set; }

        public Color ImageTransparentColor { get; set; }

        public string ScreenTip { get; set; }

        public bool ShowCaption { get; set; } = true;

        public ADXRibbonXControlSize Size { get; set; }

        public bool ToggleButton { get; set; }
    }

    public class ADXRibbonLabel : ADXRibbonControl {
        public ADXRibbonLabel(IContainer container) : base(container) {
        }
    }

    public class ADXRibbonCheckBox : ADXRibbonControl {
        public ADXRibbonCheckBox(IContainer container) : base(container) {
        }
    }

    // Outlook's application events, raised by the host.
    public class ADXOutlookAppEvents : Component {
        public ADXOutlookAppEvents(IContainer container) {
            container.Add(this);
        }

        public event ADXOlInspector_EventHandler InspectorActivate;

        public event ADXOlExplorer_EventHandler ExplorerActivate;

        public event ADXOlExplorerInlineResponse_EventHandler ExplorerInlineResponse;

        public void OnInspectorActivate(object inspector, string folderName) {
            if (this.InspectorActivate != null) {
                this.InspectorActivate(this, inspector, folderName);
            }
        }

        public void OnExplorerActivate(object explorer) {
            if (this.ExplorerActivate != null) {
                this.ExplorerActivate(this, explorer);
            }
        }

        public void OnExplorerInlineResponse(object itemObject) {
            if (this.ExplorerInlineResponse != null) {
                this.ExplorerInlineResponse(this, itemObject);
            }
        }
    }
}
