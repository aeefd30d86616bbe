/*
 * A modal dialog lists the running DS-WIN's field names. Once it closes, HighEditField gives the
 * chosen position (-1 if none) and FieldName gives its text (empty if none); AddField uses that
 * position as the recipient-row column.
 */
using System.Windows.Forms;

namespace DSWordAddIn2007
{
    public class InsertFieldForm : Form
    {
        private ListBox fieldList = new ListBox { Dock = DockStyle.Fill };

        public InsertFieldForm()
        {
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancelButton = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // Without a running DS-WIN the list stays empty, so OK yields -1 and "".
            if (DSWin.Running != null)
                fieldList.Items.AddRange(DSWin.Running.FieldNames);
            Controls.AddRange(new Control[] { fieldList, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Text = "DS-WIN-Feld einfügen";
        }

        public int HighEditField { get { return fieldList.SelectedIndex; } }

        public string FieldName { get { return (string)fieldList.SelectedItem ?? ""; } }
    }
}
