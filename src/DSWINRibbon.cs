/*
 * A Word ribbon that sends each button click to Globals.ThisAddIn and shows the add-in's state on
 * its controls. Click handlers are attached in the Load handler, so they act only after the ribbon
 * has loaded. The print and e-mail actions run only when IsDSWINDoc() is true, while the four SB
 * navigation buttons forward their clicks without any check. ActivateToolbar switches the editing
 * and SB controls on or off together. SetStatusText maps an AddInStatus and an index/count pair
 * onto the Info button's icon and label, the SB group's visibility and the position label.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace DSWordAddIn2007
{
    public partial class DSWINRibbon : RibbonBase
    {
        public DSWINRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            // Creates the ribbon controls that the Load handler and the other methods use, so it
            // must run before any of them.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern: the designer's components are released only on
            // an explicit Dispose, never from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DSWINRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            // Each handler is attached once for each Load event.
            InfoButton.Click += InfoButton_Click;
            InsertButton.Click += InsertButton_Click;
            PreviewButton.Click += PreviewButton_Click;
            UpdateButton.Click += UpdateButton_Click;
            EMailButton.Click += EMailButton_Click;
            SBFirstButton.Click += SBFirstButton_Click;
            SBPrevButton.Click += SBPrevButton_Click;
            SBNextButton.Click += SBNextButton_Click;
            SBLastButton.Click += SBLastButton_Click;
            SBPrintButton.Click += SBPrintButton_Click;
        }

        private void SBPrintButton_Click(object sender, RibbonControlEventArgs e)
        {
            if (Globals.ThisAddIn.IsDSWINDoc())
                Globals.ThisAddIn.SerienbriefDrucken();
        }

        private void SBLastButton_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.SerienBriefLastIndex(); 
        }

        private void SBNextButton_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.SerienBriefNextIndex();
        }

        private void SBPrevButton_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.SerienBriefPrevIndex();
        }

        private void SBFirstButton_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.SerienBriefFirstIndex();
        }

        private void EMailButton_Click(object sender, RibbonControlEventArgs e)
        {
            if (Globals.ThisAddIn.IsDSWINDoc())
                Globals.ThisAddIn.SendEMailToDSWIN();
        }

        private void UpdateButton_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.UpdateFields();
        }

        private void PreviewButton_Click(object sender, RibbonControlEventArgs e)
        {
            // TogglePreview returns the new field-code state, and that state picks the button's
            // label.
            bool showFieldCodes = Globals.ThisAddIn.TogglePreview();
            SetPreviewButtonLabel(showFieldCodes);
        }

        private void InsertButton_Click(object sender, RibbonControlEventArgs e)
        {
            InsertFieldForm insertForm = new InsertFieldForm();
            if (insertForm.ShowDialog() == DialogResult.OK)
            {
                // An empty field name or a negative HighEditField returns without calling
                // AddField, even though the dialog was confirmed.
                if (insertForm.FieldName.Length == 0)
                    return;
                if (insertForm.HighEditField < 0)
                    return;
                Globals.ThisAddIn.AddField(insertForm.HighEditField, insertForm.FieldName);
            }
        }

        private void InfoButton_Click(object sender, RibbonControlEventArgs e)
        {
            // Refreshes Status first so that the message describes the current connection, not a
            // value cached from an earlier check.
            Globals.ThisAddIn.UpdateStatus();
            
            string txt;
            // Each known AddInStatus gets its own German message, and any other value falls
            // through to the generic unknown-error text.
            switch (Globals.ThisAddIn.Status)
            {
                case AddInStatus.NoError:
                    txt = "Die Anbindung an das DS-WIN funktioniert, es ist kein Fehler aufgetreten.";
                    break;
                case AddInStatus.UnableToCreateMsgWnd:
                    txt = "Word kann keine Daten vom DS-WIN empfangen. Probieren Sie, ihren Computer neu zu starten.";
                    break;
                case AddInStatus.UnableToFindDSWin:
                    txt = "Word konnte das DS-WIN nicht finden. Überprüfen Sie, ob es gerade läuft und starten Sie es ggf. neu.\r\n" +
                        "Solange kein DS-WIN gefunden wird, ist es nicht möglich, Felder einzufügen " +
                        "oder automatische Eintragungen in die Karteikarte vorzunehmen.";
                    break;
                case AddInStatus.NotDSWINDoc:
                    txt = "Um ein Dokument mit DS-WIN-Daten zu versehen, müssen Sie es über das DS-WIN erstellen.";
                    break;
                default:
                    txt = "Es ist ein unbekannter Fehler aufgetreten.";
                    break;
            }
            LogLevel logLevel = Globals.ThisAddIn.getLogLevel();
            // The log details are appended only when logging is on. Path.GetTempPath() ends with a
            // directory separator, so the file name can be added directly to it.
            if (logLevel != LogLevel.Off)
            {
                txt += "\r\n\r\nLogLevel: ";
                txt += logLevel.ToString();
                txt += "\r\nLog-Pfad: ";
                txt += Path.GetTempPath();
                txt += "dswinwrd.log";
            }
            // The add-in version string is used as the dialog's caption.
            MessageBox.Show(txt, Globals.ThisAddIn.getVersion(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void SetPreviewButtonLabel(bool showFieldCodes)
        {
            // Only two fixed labels exist, and showFieldCodes chooses between them.
            PreviewButton.Label = (showFieldCodes == true) ? "Feldinhalte anzeigen" : "Feldnamen anzeigen";
        }

        /// <summary>
        /// InfoButton is never disabled here, so the status dialog stays reachable even when
        /// everything else is off.
        /// </summary>
        public void ActivateToolbar(bool activate)
        {
            InsertButton.Enabled = activate;
            // The label is set from the add-in's current field-code state, so it stays correct
            // even if the state changed outside this ribbon.
            SetPreviewButtonLabel(Globals.ThisAddIn.GetShowFieldCodes());
            PreviewButton.Enabled = activate;
            UpdateButton.Enabled = activate;
            EMailButton.Enabled = activate;
            // Field shading is applied for any DS-WIN document, whatever the value of activate.
            if (Globals.ThisAddIn.IsDSWINDoc())
                Globals.ThisAddIn.SetFieldShading();

            SBFirstButton.Enabled = activate;
            SBPrevButton.Enabled = activate;
            SBPosLabel.Enabled = activate;
            SBNextButton.Enabled = activate;
            SBLastButton.Enabled = activate;
            SBPrintButton.Enabled = activate;
        }

        public void SetStatusText(AddInStatus status, bool isDSWINDoc, string docDesc, 
                int serienBriefEmpfIndex, int serienBriefEmpfCount)
        {
            switch (status)
            {
                case AddInStatus.NoError:
                    // docDesc must not be null, because its Length is read. A non-empty
                    // description replaces the default NoError labels.
                    if (docDesc.Length > 0)
                    {
                        InfoButton.OfficeImageId = "Info";
                        InfoButton.Label = docDesc;
                    }
                    else
                    {
                        InfoButton.OfficeImageId = "Info";
                        if (isDSWINDoc == true)
                        {
                            InfoButton.Label = "Schnittstelle zum DS-WIN ist aktiv.";
                        }
                        else
                        {
                            InfoButton.Label = "Dies ist kein DS-WIN-Dokument.";
                        }
                    }
                    break;
                case AddInStatus.UnableToCreateMsgWnd:
                    // The two error states use the "Risks" icon and an ERR-numbered label, while
                    // NotDSWINDoc keeps the plain "Info" icon.
                    InfoButton.OfficeImageId = "Risks";
                    InfoButton.Label = "ERR 1: Schnittstelle zum DS-WIN ist inaktiv";
                    break;
                case AddInStatus.UnableToFindDSWin:
                    InfoButton.OfficeImageId = "Risks";
                    InfoButton.Label = "ERR 3: DS-WIN konnte nicht gefunden werden";
                    break;
                case AddInStatus.NotDSWINDoc:
                    InfoButton.OfficeImageId = "Info";
                    InfoButton.Label = "Dies ist kein DS-WIN-Dokument.";
                    break;
                default:
                    InfoButton.OfficeImageId = "PrintPreviewClose";
                    InfoButton.Label = "ERR 0: unbekannter Fehler";
                    break;
            }

            // The position counts as valid when count is positive and index is between 0 and count
            // inclusive. A negative index or a zero count hides the SB group and leaves the
            // position label unchanged.
            bool isSerienBriefEmpf = serienBriefEmpfCount > 0 && 
                                     serienBriefEmpfIndex >= 0 && 
                                     serienBriefEmpfIndex <= serienBriefEmpfCount;

            // Visibility uses the live IsDSWINDoc() result, not the isDSWINDoc parameter. The log
            // line below records both values so they can be compared.
            serienbriefgroup.Visible = Globals.ThisAddIn.IsDSWINDoc() && isSerienBriefEmpf;

            // Written only at LogLevel.All.
            Globals.ThisAddIn.AddLog("Ribbon::SetStatusText - SerienbriefCount: " + serienBriefEmpfCount + ", SerienbriefIndex: " + serienBriefEmpfIndex, LogLevel.All);
            Globals.ThisAddIn.AddLog("Ribbon::SetStatusText - IsSerienbrief: " + isSerienBriefEmpf.ToString() +
                ", IsDSWINDoc-Param: " + isDSWINDoc.ToString() +
                ", IsDSWINDoc-Func: " + Globals.ThisAddIn.IsDSWINDoc().ToString() +
                ", Visible: " + serienbriefgroup.Visible, LogLevel.All);

            if (isSerienBriefEmpf == true)
            {
                // The index is zero-based, so one is added for display. For example, index 0 with
                // count 3 shows "1 / 3".
                SBPosLabel.Label = (serienBriefEmpfIndex + 1).ToString() + " / " + serienBriefEmpfCount.ToString();
                // With count 3, index 0 disables First and Prev and enables Next and Last (0 < 2),
                // and index 2 does the reverse.
                SBFirstButton.Enabled = (serienBriefEmpfIndex > 0);
                SBPrevButton.Enabled = (serienBriefEmpfIndex > 0);
                SBNextButton.Enabled = (serienBriefEmpfIndex < serienBriefEmpfCount - 1);
                SBLastButton.Enabled = (serienBriefEmpfIndex < serienBriefEmpfCount - 1);
            }

            // Only a true flag activates the toolbar. A false flag leaves the enabled state as it
            // was.
            if (isDSWINDoc == true)
            {
                ActivateToolbar(true);
            }

        }
    }
}
