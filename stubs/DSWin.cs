// Stand-in for DS-WIN: one letter at a time, its data read from a file.
using System;
using System.IO;
using System.Linq;

namespace DSWordAddIn2007
{
    public class DSWin
    {
        public static DSWin Running;
        public string[] FieldNames;
        public string[][] Recipients;
        public string Description, DocName;

        public DSWin(Microsoft.Office.Interop.Word.Application word, string dataFile)
        {
            string[] lines = File.ReadAllLines(dataFile);
            FieldNames = lines[0].Split(';');
            Recipients = lines.Skip(1).Select(line => line.Split(';')).ToArray();
            Description = Path.GetFileNameWithoutExtension(dataFile);
            DocName = Path.GetTempPath() + Description + ".docx";
            Running = this;
            word.Open(DocName);
        }

        public void SendEMail(string file, int recipient)
        {
            Console.WriteLine("DS-WIN sendet an " + string.Join(" ", Recipients[recipient]) + ": " + File.ReadAllText(file));
        }
    }
}
