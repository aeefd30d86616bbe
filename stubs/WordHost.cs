// Stand-in for Word loading the add-in: the program's Main.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace DSWordAddIn2007
{
    public static class WordHost
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static WordHost() { Application.Idle += Dialog; }

        public static void Main(string[] args)
        {
            var word = new Microsoft.Office.Interop.Word.Application();
            new ThisAddIn(new Microsoft.Office.Tools.Word.ApplicationFactory(), word);
            var ribbon = new DSWINRibbon();
            ribbon.PerformLoad();
            DSWin.Running = null;
            Globals.ThisAddIn.OnStartup();
            if (args.Length > 0)
                new DSWin(word, args[0]);
            for (string line = ""; line != null; line = Console.ReadLine())
            {
                var button = typeof(DSWINRibbon).GetField(line, Private)?.GetValue(ribbon) as RibbonButton;
                if (line == "Neu")
                    word.Open(line);
                else if (button?.Enabled == true)
                    button.PerformClick();
                foreach (RibbonGroup group in ribbon.Tabs[0].Groups.Where(g => g.Visible))
                    Console.WriteLine(group.Label + ":" + string.Concat(group.Items.Select(c => c.Enabled ? " [" + c.Label + "]" : " (" + c.Label + ")")));
                Console.WriteLine("Dokument: " + word.ActiveDocument.Text(word.ActiveWindow.View.ShowFieldCodes));
            }
        }

        static void Dialog(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (form == null)
                return;
            Console.WriteLine(form.Text + ": " + form.GetType().GetField("msgbox_text", Private)?.GetValue(form)
                + string.Concat(form.Controls.OfType<ListBox>().Select(list => string.Join("|", list.Items.Cast<object>()))));
            string line = Console.ReadLine();
            if (line == null)
                form.Close();
            foreach (Control control in form.Controls)
                if (control is ListBox list)
                    list.SelectedItem = line;
                else if (control.Text == line)
                    ((Button)control).PerformClick();
        }
    }
}
