namespace DontDelayIt {
    partial class AddinModule {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Add-in Express automatic code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.adxOutlookAppEvents1 = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);
            this.adxRibbonTab1 = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonLabel1 = new AddinExpress.MSO.ADXRibbonLabel(this.components);
            this.adxRibbonCheckBox1 = new AddinExpress.MSO.ADXRibbonCheckBox(this.components);
            this.adxRibbonButton3 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonTab2 = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup2 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton2 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonLabel2 = new AddinExpress.MSO.ADXRibbonLabel(this.components);
            this.adxRibbonCheckBox2 = new AddinExpress.MSO.ADXRibbonCheckBox(this.components);
            // 
            // adxOutlookAppEvents1
            // 
            this.adxOutlookAppEvents1.InspectorActivate += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.AdxOutlookAppEvents1_InspectorActivate);
            this.adxOutlookAppEvents1.ExplorerActivate += new AddinExpress.MSO.ADXOlExplorer_EventHandler(this.AdxOutlookAppEvents1_ExplorerActivate);
            this.adxOutlookAppEvents1.ExplorerInlineResponse += new AddinExpress.MSO.ADXOlExplorerInlineResponse_EventHandler(this.AdxOutlookAppEvents1_ExplorerInlineResponse);
            // 
            // adxRibbonTab1
            // 
            this.adxRibbonTab1.Caption = "Delay Rule Exception";
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup1);
            this.adxRibbonTab1.Id = "adxRibbonTab_46b8d36b6b0f4289af25ff63a7903bfc";
            this.adxRibbonTab1.IdMso = "TabNewMailMessage";
            this.adxRibbonTab1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "Delay Rule";
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton1);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonLabel1);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonCheckBox1);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_f603a70583ba43689c50d6515498c76c";
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.InsertBeforeIdMso = "GroupMessageOptions";
            this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.adxRibbonGroup1.SuperTip = "This message will be delayed by rule";
            // 
            // adxRibbonButton1
            // 
            this.adxRibbonButton1.Caption = DontDelayIt.AddinModule.CaptionDelayed;
            this.adxRibbonButton1.Id = "adxRibbonButton_92052a5591c64720a0d5d2c7c7c768b1";
            this.adxRibbonButton1.ImageMso = "DelayDeliveryOutlook";
            this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton1.Pressed = true;
            this.adxRibbonButton1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.adxRibbonButton1.ScreenTip = "Delay rule interaction";
            this.adxRibbonButton1.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
            this.adxRibbonButton1.SuperTip = "This message will be delayed by rule";
            this.adxRibbonButton1.ToggleButton = true;
            this.adxRibbonButton1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.AdxRibbonCheckBox_OnClick);
            // 
            // adxRibbonLabel1
            // 
            this.adxRibbonLabel1.Caption = " ";
            this.adxRibbonLabel1.Id = "adxRibbonLabel_90c685628624415c9b13e02b9d79e0d4";
            this.adxRibbonLabel1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            // 
            // adxRibbonCheckBox1
            // 
            this.adxRibbonCheckBox1.Caption = " ";
            this.adxRibbonCheckBox1.Id = "adxRibbonCheckBox_3dc68ebb760a43a9a1ac08577ffd37c3";
            this.adxRibbonCheckBox1.Pressed = true;
            this.adxRibbonCheckBox1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.adxRibbonCheckBox1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.AdxRibbonCheckBox_OnClick);
            // 
            // adxRibbonButton3
            // 
            this.adxRibbonButton3.Caption = " ";
            this.adxRibbonButton3.Description = " ";
            this.adxRibbonButton3.Id = "adxRibbonButton_3431dbd5d3fd42cea311eeec494aab51";
            this.adxRibbonButton3.ImageMso = "DelayDeliveryOutlook";
            this.adxRibbonButton3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton3.Pressed = true;
            this.adxRibbonButton3.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.adxRibbonButton3.ShowCaption = false;
            this.adxRibbonButton3.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
            // 
            // adxRibbonTab2
            // 
            this.adxRibbonTab2.Caption = "Delay Rule Exception";
            this.adxRibbonTab2.Context = "Outlook.TabComposeTools";
            this.adxRibbonTab2.Controls.Add(this.adxRibbonGroup2);
            this.adxRibbonTab2.Id = "adxRibbonTab_46b8d36b6b0f4289af25ff63a7903bfd";
            this.adxRibbonTab2.IdMso = "TabMessage";
            this.adxRibbonTab2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonGroup2
            // 
            this.adxRibbonGroup2.Caption = "Delay Rule";
            this.adxRibbonGroup2.Controls.Add(this.adxRibbonButton2);
            this.adxRibbonGroup2.Controls.Add(this.adxRibbonLabel2);
            this.adxRibbonGroup2.Controls.Add(this.adxRibbonCheckBox2);
            this.adxRibbonGroup2.Id = "adxRibbonGroup_f603a70583ba43689c50d6515498c76c";
            this.adxRibbonGroup2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup2.InsertBeforeIdMso = "GroupMessageOptions";
            this.adxRibbonGroup2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonGroup2.SuperTip = "This message will be delayed by rule";
            // 
            // adxRibbonButton2
            // 
            this.adxRibbonButton2.Caption = DontDelayIt.AddinModule.CaptionDelayed;
            this.adxRibbonButton2.Id = "adxRibbonButton_92052a5591c64720a0d5d2c7c7c768b2";
            this.adxRibbonButton2.ImageMso = "DelayDeliveryOutlook";
            this.adxRibbonButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton2.Pressed = true;
            this.adxRibbonButton2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton2.ScreenTip = "Delay rule interaction";
            this.adxRibbonButton2.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
            this.adxRibbonButton2.SuperTip = "This message will be delayed by rule";
            this.adxRibbonButton2.ToggleButton = true;
            this.adxRibbonButton2.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.AdxRibbonCheckBox_OnClick);
            // 
            // adxRibbonLabel2
            // 
            this.adxRibbonLabel2.Caption = " ";
            this.adxRibbonLabel2.Id = "adxRibbonLabel_90c685628624415c9b13e02b9d79e0d4";
            this.adxRibbonLabel2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonCheckBox2
            // 
            this.adxRibbonCheckBox2.Caption = " ";
            this.adxRibbonCheckBox2.Id = "adxRibbonCheckBox_3dc68ebb760a43a9a1ac08577ffd37c4";
            this.adxRibbonCheckBox2.Pressed = true;
            this.adxRibbonCheckBox2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonCheckBox2.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.AdxRibbonCheckBox_OnClick);
            // 
            // AddinModule
            // 
            this.AddinName = "DontDelayIt";
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;

        }
        #endregion

        private AddinExpress.MSO.ADXOutlookAppEvents adxOutlookAppEvents1;
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTab1;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;
        private AddinExpress.MSO.ADXRibbonCheckBox adxRibbonCheckBox1;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton3;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton1;
        private AddinExpress.MSO.ADXRibbonLabel adxRibbonLabel1;
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTab2;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup2;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton2;
        private AddinExpress.MSO.ADXRibbonLabel adxRibbonLabel2;
        private AddinExpress.MSO.ADXRibbonCheckBox adxRibbonCheckBox2;
    }
}
