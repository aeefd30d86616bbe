namespace DSWordAddIn2007
{
    using Microsoft.Office.Tools.Ribbon;

    partial class DSWINRibbon
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            tab = Factory.CreateRibbonTab();
            dswingroup = Factory.CreateRibbonGroup();
            InfoButton = Factory.CreateRibbonButton();
            InsertButton = Factory.CreateRibbonButton();
            PreviewButton = Factory.CreateRibbonButton();
            UpdateButton = Factory.CreateRibbonButton();
            EMailButton = Factory.CreateRibbonButton();
            serienbriefgroup = Factory.CreateRibbonGroup();
            SBFirstButton = Factory.CreateRibbonButton();
            SBPrevButton = Factory.CreateRibbonButton();
            SBPosLabel = Factory.CreateRibbonLabel();
            SBNextButton = Factory.CreateRibbonButton();
            SBLastButton = Factory.CreateRibbonButton();
            SBPrintButton = Factory.CreateRibbonButton();
            tab.Label = "DS-WIN";
            tab.Groups.AddRange(new[] { dswingroup, serienbriefgroup });
            dswingroup.Label = "DS-WIN";
            dswingroup.Items.AddRange(new RibbonControl[] { InfoButton, InsertButton, PreviewButton, UpdateButton, EMailButton });
            InfoButton.Label = "Info";
            InsertButton.Label = "Feld einfügen";
            PreviewButton.Label = "Feldnamen anzeigen";
            UpdateButton.Label = "Felder aktualisieren";
            EMailButton.Label = "Als E-Mail senden";
            serienbriefgroup.Label = "Serienbrief";
            serienbriefgroup.Items.AddRange(new RibbonControl[] { SBFirstButton, SBPrevButton, SBPosLabel, SBNextButton, SBLastButton, SBPrintButton });
            SBFirstButton.Label = "Erster";
            SBPrevButton.Label = "Zurück";
            SBNextButton.Label = "Weiter";
            SBLastButton.Label = "Letzter";
            SBPrintButton.Label = "Alle drucken";
            Tabs.Add(tab);
            Load += DSWINRibbon_Load;
        }

        internal RibbonTab tab;
        internal RibbonGroup dswingroup, serienbriefgroup;
        internal RibbonButton InfoButton, InsertButton, PreviewButton, UpdateButton, EMailButton, SBFirstButton, SBPrevButton, SBNextButton, SBLastButton, SBPrintButton;
        internal RibbonLabel SBPosLabel;
    }
}
