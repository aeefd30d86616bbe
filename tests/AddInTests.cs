/*
 * Drives the whole program end to end. Run feeds a script of ribbon field names and dialog answers
 * into WordHost.Main through console input and returns the console output for matching.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace DSWordAddIn2007.Tests
{
    public class AddInTests
    {
        static string Run(string input, params string[] args)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            WordHost.Main(args);
            return output.ToString();
        }

        const string Data = "../../../../stubs/Serienbrief.csv";

        [Fact]
        public void StatusAndInfo()
        {
            string log = Path.GetTempPath() + "dswinwrd.log";
            File.Delete(log);
            Environment.SetEnvironmentVariable("DSWINWRD_LOGLEVEL", "All");
            // After the info dialog is closed with OK, Neu opens a second document, so the status
            // becomes NotDSWINDoc and the other buttons print disabled, in parentheses.
            string output = Run("InfoButton\nOK\nNeu\n", Data);
            Assert.Contains("[Serienbrief]", output);
            Assert.Contains("aufgetreten.\r\n\r\nLogLevel: All", output);
            Assert.EndsWith("[Dies ist kein DS-WIN-Dokument.] (Feld einfügen) (Feldnamen anzeigen) (Felder aktualisieren) (Als E-Mail senden)\nDokument: \n", output);
            Assert.Matches(@"NotDSWINDoc\n.*SetStatusText", File.ReadAllText(log));
            Assert.Contains("[ERR 3: DS-WIN konnte nicht gefunden werden]", Run("InfoButton\nOK\n"));
        }

        [Fact]
        public void FieldsAndSerienbrief()
        {
            string output = Run("InsertButton\nOrt\nOK\nInsertButton\nOK\nInsertButton\nName\nAbbrechen\nPreviewButton\nPreviewButton\n"
                + "SBPrevButton\nSBLastButton\nSBNextButton\nSBPrevButton\nSBPrintButton\nEMailButton\nSBFirstButton\n", Data);
            Assert.Matches(@"Feldinhalte anzeigen.*\n.*\nDokument: \{DSWIN 2 Ort}\n.*Feldnamen anzeigen.*\n.*\nDokument: Berlin\n", output);
            Assert.EndsWith("1 Berlin\n1 Berlin\n3 Köln\n3 Köln\n2 Hamburg\nDruck: Berlin\nDruck: Hamburg\nDruck: Köln\n2 Hamburg\n"
                + "DS-WIN sendet an Frau Eva Beispiel Hamburg: Hamburg\n2 Hamburg\n1 Berlin\n", Regex.Replace(output, @"DS-WIN: .*\n.*(\d) / 3.*\nDokument:", "$1"));
            var word = Globals.ThisAddIn.Application;
            // Clearing a result by hand and clicking Update refills it from the first recipient,
            // selected by the last SBFirstButton.
            word.ActiveDocument.Fields[0].Result.Text = "";
            Globals.Ribbons.DSWINRibbon.UpdateButton.PerformClick();
            Assert.Equal("Berlin", word.ActiveDocument.Text(false));
        }
    }
}
