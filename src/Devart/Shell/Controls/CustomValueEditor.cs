/*
 * Shows a fixed-size modal dialog asking for a whole number from 0 to int.MaxValue, prefilled from
 * the given value and read back through Result after OK. With AllowZeroValue cleared, OK on 0
 * keeps the dialog open.
 */
using System;
using System.Windows.Forms;

namespace Devart.Shell.Controls
{
    /// <summary>
    /// Asks for a whole number: the caption, a number box, OK and Cancel.
    /// </summary>
    public class CustomValueEditor : Form
    {
        private readonly NumericUpDown valueBox = new NumericUpDown { Maximum = int.MaxValue, Left = 12, Top = 32, Width = 200 };

        public CustomValueEditor(object value, string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(224, 100);
            // Maximum is already set by the field's initializer, so any value up to int.MaxValue
            // is taken; null converts to 0, and a number outside 0 to int.MaxValue makes the
            // NumericUpDown throw ArgumentOutOfRangeException.
            valueBox.Value = Convert.ToDecimal(value);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 56, Top = 66 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 137, Top = 66 };
            Controls.AddRange(new Control[] { new Label { Text = caption, Left = 12, Top = 10, Width = 200 }, valueBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            AllowZeroValue = true;
        }

        public bool AllowZeroValue { get; set; }

        public int Result
        {
            get { return (int)valueBox.Value; }
        }

        /// <summary>
        /// OK does not close the dialog on 0 unless AllowZeroValue is set.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && !AllowZeroValue && valueBox.Value == 0)
            {
                e.Cancel = true;
                // Clearing DialogResult makes the form report no choice while it stays open, and
                // the focus returns to the box for another number.
                DialogResult = DialogResult.None;
                valueBox.Focus();
            }
            base.OnFormClosing(e);
        }
    }
}
