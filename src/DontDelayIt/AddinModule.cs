/*
 * Keeps two Outlook ribbon toggle sets in step with whether the mail being composed carries a
 * category that excludes it from a delay rule. One set is a button and checkbox pair in the
 * compose window. The other is a button and checkbox pair in the explorer's inline reply.
 * Activation events read the current mail and refresh the matching set through UpdateButton.
 * Clicks on any of the four controls go through AdxRibbonCheckBox_OnClick, which mirrors the
 * pressed state onto the partner control and calls AssignUserProperty to add or remove the
 * category on the mail item.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using outlook = Microsoft.Office.Interop.Outlook;
using System.Drawing.Text;

namespace DontDelayIt {
    /// <summary>
    ///   ADD-IN MODULE - the entry point for Add-in Express for Microsoft Outlook
    ///   Designer integrates with the Visual Studio .NET IDE 
    /// </summary>
    [ProgId("DontDelayIt.AddinModule")]
    [Guid("3A11DCDE-BF1F-4AB9-B522-7A4F9D7990FC")]
    public partial class AddinModule : ADXAddinModule {
        #region ~

        const string RuleName = "DelayAllMsgs";
        const string CategoryName = "DontDelayIt";
        /// <summary>
        /// Compared against the Categories string after it has been lowercased, so the category is
        /// matched whatever its case.
        /// </summary>
        const string CategoryNameLowerCase = "dontdelayit";
        /// <summary>
        /// Button state convention: pressed means the mail is delayed (category absent), not
        /// pressed means it is excluded (category present).
        /// </summary>
        const string CaptionDelayed = "Delay on";
        const string CaptionNotDelayed = "Delay off";
        const string SuperTipDelayed = @"This message will be delayed by the rule";
        const string SuperTipNotDelayed = @"This message will be excluded from the delay rule";

        public AddinModule() {
            Application.EnableVisualStyles();
            this.InitializeComponent();

        }

        /// <summary>
        /// Creates the container lazily if InitializeComponent has not yet made one.
        /// </summary>
        public override IContainer GetContainer() {
            if (this.components == null)
                this.components = new Container();
            return this.components;
        }

        [ComRegisterFunction()]
        public static void AddinRegister(Type t) {
            AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
        }

        [ComUnregisterFunction()]
        public static void AddinUnregister(Type t) {
            AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
        }

        #region UninstallControls
        public override void UninstallControls() {
            base.UninstallControls();
        }
        #endregion

        public static new AddinModule CurrentInstance {
            get {
                // Yields null if the running module is not an AddinModule.
                return AddinExpress.MSO.ADXAddinModule.CurrentInstance as AddinModule;
            }
        }

        public outlook._Application OutlookApp {
            get {
                // Yields null when the host is not Outlook.
                return this.HostApplication as outlook._Application;
            }
        }
        #endregion

        /// <summary>
        /// Refreshes the compose-window set when an inspector gains focus, but only for mail items.
        /// </summary>
        private void AdxOutlookAppEvents1_InspectorActivate(object sender, object inspector, string folderName) {
            outlook._Inspector oInspector = (outlook.Inspector)inspector;
            object objItem = null;
            try {
                // Reading CurrentItem can throw; the empty catch leaves objItem null, so the
                // button is simply not refreshed.
                objItem = oInspector.CurrentItem;
            } catch {
            }
            if (objItem != null) {
                if (objItem is outlook._MailItem) {
                    outlook._MailItem oMI = null;
                    try {
                        // The item is fetched a second time and released separately from objItem.
                        oMI = oInspector.CurrentItem as outlook._MailItem;
                    } catch {
                    }
                    if (oMI != null) {
                        this.UpdateButton(this.adxRibbonButton1, this.adxRibbonCheckBox1, oMI);
                        Marshal.ReleaseComObject(oMI);
                    }
                }
                Marshal.ReleaseComObject(objItem);
            }
        }


        /// <summary>
        /// Refreshes the explorer set when an inline reply is open in the activated explorer;
        /// ActiveInlineResponse is null otherwise.
        /// </summary>
        private void AdxOutlookAppEvents1_ExplorerActivate(object sender, object explorer) {
            outlook._Explorer oExplorer = (outlook.Explorer)explorer;
            object objInlineResponse = null;
            try {
                objInlineResponse = oExplorer.ActiveInlineResponse;
            } catch {
            }
            if (objInlineResponse != null) {
                outlook._MailItem oMI = null;
                try {
                    oMI = objInlineResponse as outlook.MailItem;
                } catch {
                }
                if (oMI != null) {
                    this.UpdateButton(this.adxRibbonButton2, this.adxRibbonCheckBox2, oMI);
                    Marshal.ReleaseComObject(oMI);
                }
                Marshal.ReleaseComObject(objInlineResponse);
            }
        }

        /// <summary>
        /// Runs when an inline reply starts, so the explorer set reflects that reply right away.
        /// </summary>
        private void AdxOutlookAppEvents1_ExplorerInlineResponse(object sender, object itemObject) {
            if (itemObject != null) {
                outlook._MailItem oMI = null;
                try {
                    oMI = itemObject as outlook.MailItem;
                } catch {
                }
                if (oMI != null) {
                    this.UpdateButton(this.adxRibbonButton2, this.adxRibbonCheckBox2, oMI);
                    Marshal.ReleaseComObject(oMI);
                }
            }
        }

        /// <summary>
        /// Sets the button and checkbox from the mail's categories. It does nothing while b is
        /// disabled, which is the state AssignUserProperty leaves the controls in during its edit.
        /// Sent mail hides the button.
        /// </summary>
        private void UpdateButton(ADXRibbonButton b, ADXRibbonCheckBox c, outlook._MailItem oMI) {
            if (b.Enabled) {
                b.Visible = !oMI.Sent;
                if (b.Visible) {
                    string categories = oMI.Categories;
                    if (categories == null) {
                        categories = string.Empty;
                    }
                    categories = categories.ToLower();
                    // Example: "Red, DontDelayIt" lowercases to "red, dontdelayit", which ends
                    // with the name, so Pressed is false (delay off). "dontdelayit, blue" contains
                    // "dontdelayit,", so it is also false. "blue" gives true.
                    b.Pressed = !categories.Contains("dontdelayit,") && !categories.EndsWith(CategoryNameLowerCase);
                    if (b.Pressed) {
                        b.SuperTip = SuperTipDelayed;
                        b.Caption = CaptionDelayed;
                    } else {
                        b.SuperTip = SuperTipNotDelayed;
                        b.Caption = CaptionNotDelayed;
                    }
                    // The checkbox only mirrors the button, so a set never shows two different
                    // states.
                    c.Pressed = b.Pressed;
                }
            }
        }

        /// <summary>
        /// When blnDelay is false, adds the category and tags the subject. When it is true, removes
        /// the category. All four controls are disabled for the duration and re-enabled at the end.
        /// </summary>
        internal void AssignUserProperty(ADXRibbonButton b, bool blnDelay, outlook._MailItem oMI) {
            adxRibbonCheckBox1.Enabled = false;
            adxRibbonButton1.Enabled = false;
            adxRibbonCheckBox2.Enabled = false;
            adxRibbonButton2.Enabled = false;

            if (oMI != null) {
                string categories = oMI.Categories;
                if (categories == null) {
                    categories = string.Empty;
                }
                categories = categories.ToLower();
                if (!blnDelay) {
                    //in lower case? may an alien client
                    if (!categories.Contains("dontdelayit,") && !categories.EndsWith(CategoryNameLowerCase)) {
                        // An empty list gets the bare category. Otherwise it is appended after ",
                        // ", the separator that the "dontdelayit," checks expect.
                        if (string.IsNullOrEmpty(categories)) {
                            oMI.Categories = CategoryName;
                        } else {
                            oMI.Categories += ", " + CategoryName;
                        }
                    }
                    b.SuperTip = SuperTipNotDelayed;
                    b.Caption = CaptionNotDelayed;

                    // The subject prefix is added only once. Example: "Hello " becomes
                    // "[DontDelayIt DEMO] Hello". A subject already holding the tag is left as is.
                    string subject = oMI.Subject;
                    if (string.IsNullOrEmpty(subject)) {
                        subject = "[DontDelayIt DEMO]";
                    } else if (!subject.Contains("[DontDelayIt DEMO]")) {
                        subject = "[DontDelayIt DEMO] " + subject.Trim();
                    }
                    oMI.Subject = subject;
                } else {
                    //in lower case? may an alien client
                    if (categories.Contains("dontdelayit,")) {
                        // Writes back the lowercased string, so other categories lose their case.
                        // Example: "dontdelayit, red" becomes " red".
                        oMI.Categories = categories.Replace("dontdelayit,", "");
                    } else if (categories.EndsWith(CategoryNameLowerCase)) {
                        // Handles the category in last position. Example: "red, dontdelayit"
                        // becomes "red, ".
                        oMI.Categories = categories.Replace(CategoryNameLowerCase, "");
                    }
                    b.SuperTip = SuperTipDelayed;
                    b.Caption = CaptionDelayed;
                }
            }

            adxRibbonCheckBox1.Enabled = true;
            adxRibbonButton1.Enabled = true;
            adxRibbonCheckBox2.Enabled = true;
            adxRibbonButton2.Enabled = true;
        }

        /// <summary>
        /// Shared by all four controls. The ribbon context decides which set applies: an Explorer
        /// means the inline reply set, and an Inspector means the compose set. pressed is the
        /// clicked control's new state.
        /// </summary>
        private void AdxRibbonCheckBox_OnClick(object sender, IRibbonControl control, bool pressed) {
            object outlookCxt = control.Context;
            outlook.Explorer oExplorer = outlookCxt as outlook.Explorer;
            if (oExplorer != null) {
                object objInlineResponse = null;
                try {
                    objInlineResponse = oExplorer.ActiveInlineResponse;
                } catch {
                }
                if (objInlineResponse != null) {
                    outlook._MailItem oMI = null;
                    try {
                        oMI = objInlineResponse as outlook.MailItem;
                    } catch {
                    }

                    // The partner control is synced before the category edit, so the button and
                    // checkbox agree whichever one was clicked.
                    if (sender is ADXRibbonCheckBox) {
                        adxRibbonButton2.Pressed = adxRibbonCheckBox2.Pressed;
                    } else if (sender is ADXRibbonButton) {
                        adxRibbonCheckBox2.Pressed = adxRibbonButton2.Pressed;
                    }
                    this.AssignUserProperty(adxRibbonButton2, pressed, oMI);
                    Marshal.ReleaseComObject(objInlineResponse);
                }
            } else if (outlookCxt is outlook.Inspector) {
                outlook.Inspector oInspector = outlookCxt as outlook.Inspector;
                // Unlike the activation handlers, this read is not wrapped in a try/catch.
                object objItem = oInspector.CurrentItem;
                if (objItem is outlook.MailItem) {
                    outlook.MailItem oMI = objItem as outlook.MailItem;
                    if (sender is ADXRibbonCheckBox)
                        adxRibbonButton1.Pressed = adxRibbonCheckBox1.Pressed;
                    else if (sender is ADXRibbonButton)
                        adxRibbonCheckBox1.Pressed = adxRibbonButton1.Pressed;
                    this.AssignUserProperty(adxRibbonButton1, pressed, oMI);

                }
                Marshal.ReleaseComObject(objItem);
            }
            // Releases the context object obtained from the ribbon control once either branch has
            // finished.
            Marshal.ReleaseComObject(outlookCxt);
        }

        /// <summary>
        /// Calls ReleaseComObject repeatedly until the reference count reaches zero. It stops after
        /// at most 51 calls, because j runs from 0 while j &lt;= 50.
        /// </summary>
        internal void NAR(object o) {
            if (o != null) {
                try {
                    int i = 1;
                    int j = 0;
                    while (i > 0 && j <= 50) {
                        i = Marshal.ReleaseComObject(o);
                        j++;
                    }
                } finally {
                }
            }
        }
    }
}
