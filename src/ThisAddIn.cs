/*
 * Connects Word to the running DS-WIN. It checks whether the active document is the one DS-WIN
 * opened and reports that status to the ribbon. It inserts DSWIN fields and fills their results
 * from the current recipient's row. serienBriefIndex is the shared state: UpdateFields reads it,
 * and each navigation call clamps it, refills the fields and refreshes the status.
 */
using System;
using System.IO;
using Word = Microsoft.Office.Interop.Word;

namespace DSWordAddIn2007
{
    public enum AddInStatus { NoError, UnableToCreateMsgWnd, NotDSWINDoc, UnableToFindDSWin }

    public enum LogLevel { Off, Error, All }

    public sealed partial class ThisAddIn
    {
        private LogLevel logLevel;
        private int serienBriefIndex;

        public AddInStatus Status;

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            // An unset or unknown name fails TryParse and falls back to Off; TryParse also accepts
            // numeric strings such as "7", which IsDefined then rejects.
            if (!Enum.TryParse(Environment.GetEnvironmentVariable("DSWINWRD_LOGLEVEL"), out logLevel) || !Enum.IsDefined(typeof(LogLevel), logLevel))
                logLevel = LogLevel.Off;
            Application.DocumentChange += UpdateStatus;
            UpdateStatus();
        }

        public bool IsDSWINDoc() { return DSWin.Running != null && Application.Documents.Count > 0 && Application.ActiveDocument.FullName == DSWin.Running.DocName; }

        public void UpdateStatus()
        {
            DSWin dswin = DSWin.Running;
            bool isDSWINDoc = IsDSWINDoc();
            Status = dswin == null ? AddInStatus.UnableToFindDSWin : isDSWINDoc ? AddInStatus.NoError : AddInStatus.NotDSWINDoc;
            if (!isDSWINDoc)
            {
                AddLog("UpdateStatus: " + Status, LogLevel.Error);
                Globals.Ribbons.DSWINRibbon.ActivateToolbar(false);
            }
            Globals.Ribbons.DSWINRibbon.SetStatusText(Status, isDSWINDoc, isDSWINDoc ? dswin.Description : "", serienBriefIndex, isDSWINDoc ? dswin.Recipients.Length : 0);
        }

        public void AddField(int highEditField, string fieldName)
        {
            // The code holds the column index and the name, e.g. "DSWIN 2 Ort"; UpdateFields reads
            // only the index, so the name is just for display.
            Application.Selection.Fields.Add(Application.Selection.Range, Word.WdFieldType.wdFieldEmpty, "DSWIN " + highEditField + " " + fieldName);
            UpdateFields();
        }

        public void UpdateFields()
        {
            foreach (Word.Field field in Application.ActiveDocument.Fields)
            {
                string[] code = field.Code.Text.Trim().Split(' ');
                // Fields whose code does not start with DSWIN are left untouched; code[1] picks
                // the column of the current recipient's row.
                if (code[0] == "DSWIN")
                    field.Result.Text = DSWin.Running.Recipients[serienBriefIndex][int.Parse(code[1])];
            }
        }

        public bool GetShowFieldCodes() { return Application.Documents.Count > 0 && Application.ActiveWindow.View.ShowFieldCodes; }

        public bool TogglePreview() { return Application.ActiveWindow.View.ShowFieldCodes = !GetShowFieldCodes(); }

        public void SetFieldShading() { Application.ActiveWindow.View.FieldShading = Word.WdFieldShading.wdFieldShadingAlways; }

        private void SetSerienBriefIndex(int index)
        {
            // Clamps into 0..Length-1: int.MaxValue from SerienBriefLastIndex lands on 2 with
            // three recipients, and -1 from Prev on the first stays 0.
            serienBriefIndex = Math.Max(0, Math.Min(index, DSWin.Running.Recipients.Length - 1));
            UpdateFields();
            UpdateStatus();
        }

        public void SerienBriefFirstIndex() { SetSerienBriefIndex(0); }

        public void SerienBriefPrevIndex() { SetSerienBriefIndex(serienBriefIndex - 1); }

        public void SerienBriefNextIndex() { SetSerienBriefIndex(serienBriefIndex + 1); }

        public void SerienBriefLastIndex() { SetSerienBriefIndex(int.MaxValue); }

        public void SerienbriefDrucken()
        {
            int shown = serienBriefIndex;
            // The field itself is the loop counter, so UpdateFields fills each recipient in turn;
            // restoring the shown index afterwards refills the fields and refreshes the ribbon.
            for (serienBriefIndex = 0; serienBriefIndex < DSWin.Running.Recipients.Length; serienBriefIndex++)
            {
                UpdateFields();
                Application.ActiveDocument.PrintOut(Background: false);
            }
            SetSerienBriefIndex(shown);
        }

        public void SendEMailToDSWIN()
        {
            // Saving first means DS-WIN reads the file as it is on disk, sent for the recipient
            // currently shown.
            Application.ActiveDocument.Save();
            DSWin.Running.SendEMail(Application.ActiveDocument.FullName, serienBriefIndex);
        }

        public LogLevel getLogLevel() { return logLevel; }

        public string getVersion() { return "DS-WIN Word-AddIn " + typeof(ThisAddIn).Assembly.GetName().Version; }

        public void AddLog(string text, LogLevel level)
        {
            // Levels are ordered Off < Error < All, so Error writes only Error entries and All
            // writes both kinds.
            if (logLevel != LogLevel.Off && level <= logLevel)
                File.AppendAllText(Path.GetTempPath() + "dswinwrd.log", DateTime.Now + " " + text + Environment.NewLine);
        }
    }
}
