/*
 * Builds a form with a plain ComboBox and a ToolStripComboBox, both filled with the command-line
 * arguments; once the form loads, CComboBox.ChangeCommboBoxWidth widens each drop-down list, and
 * each list width is printed beside its box width.
 */
using System;
using System.Windows.Forms;

namespace CControl.Example
{
    static class Program
    {
        // Fills a ComboBox and a ToolStripComboBox with the command-line items and widens both lists.
        [STAThread]
        static void Main(string[] args)
        {
            var form = new Form { Text = "CControl example" };
            var combo = new ComboBox { Left = 10, Top = 40 };
            var toolCombo = new ToolStripComboBox();
            combo.Items.AddRange(args);
            toolCombo.Items.AddRange(args);
            form.Controls.Add(combo);
            form.Controls.Add(new ToolStrip(toolCombo));
            // Widening and printing run in Load, after both controls have been added to the form.
            form.Load += (s, e) =>
            {
                CComboBox.ChangeCommboBoxWidth(combo);
                CComboBox.ChangeCommboBoxWidth(toolCombo);
                Console.WriteLine("list widths: {0} (box {1}), {2} (box {3})",
                    combo.DropDownWidth, combo.Width, toolCombo.DropDownWidth, toolCombo.ComboBox.Width);
            };
            Application.Run(form);
        }
    }
}
