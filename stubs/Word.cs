// Stand-in for Word's object model: a document is its fields.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdFieldType { wdFieldEmpty = -1 }
    public enum WdFieldShading { wdFieldShadingNever, wdFieldShadingAlways }

    public class Application
    {
        public Document ActiveDocument = new Document();
        public List<Document> Documents = new List<Document>();
        public Window ActiveWindow = new Window();
        public Selection Selection;
        public event Action DocumentChange;

        public void Open(string fullName)
        {
            Documents.Add(ActiveDocument = new Document { FullName = fullName });
            Selection = new Selection { Fields = ActiveDocument.Fields };
            DocumentChange();
        }
    }

    public class Window { public View View = new View(); }
    public class View { public bool ShowFieldCodes; public WdFieldShading FieldShading; }
    public class Selection { public Range Range = new Range(); public Fields Fields; }
    public class Range { public string Text = ""; }
    public class Field { public Range Code = new Range(), Result = new Range(); }

    public class Fields : List<Field>
    {
        /// <summary>
        /// Range and type are ignored and the field is appended at the end, unlike Word, which
        /// inserts it at the range.
        /// </summary>
        public void Add(Range range, WdFieldType type, string text) { Add(new Field { Code = { Text = text } }); }
    }

    public class Document
    {
        public string FullName;
        public Fields Fields = new Fields();
        public string Text(bool fieldCodes) { return string.Join(" ", Fields.ConvertAll(f => fieldCodes ? "{" + f.Code.Text + "}" : f.Result.Text)); }
        public void Save() { File.WriteAllText(FullName, Text(false)); }
        public void PrintOut(bool Background) { Console.WriteLine("Druck: " + Text(false)); }
    }
}
