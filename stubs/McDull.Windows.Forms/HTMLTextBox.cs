/*
 * Stand-in for the third-party McDull.Windows.Forms control library (not served): only the
 * HTMLTextBox control that the expiry-mail template dialog uses. It edits the mail body as HTML
 * source: a text box holding the markup, with buttons that wrap the selection in bold, italic,
 * underline or paragraph tags or insert a line break. Text gets and sets that markup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace McDull.Windows.Forms
{
    public class HTMLTextBox : UserControl
    {
        private readonly ToolStrip toolStrip;
        private readonly TextBox textBox;

        public HTMLTextBox()
        {
            textBox = new TextBox();
            textBox.Multiline = true;
            textBox.AcceptsReturn = true;
            textBox.AcceptsTab = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.WordWrap = false;
            textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            toolStrip = new ToolStrip();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Dock = DockStyle.Top;
            AddWrapButton("B", "<b>", "</b>");
            AddWrapButton("I", "<i>", "</i>");
            AddWrapButton("U", "<u>", "</u>");
            AddWrapButton("P", "<p>", "</p>");
            AddWrapButton("BR", "<br />", "");
            Controls.Add(textBox);
            Controls.Add(toolStrip);
        }

        private void AddWrapButton(string text, string open, string close)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Click += delegate { Wrap(open, close); };
            toolStrip.Items.Add(button);
        }

        /// <summary>Puts open before and close after the selected markup and keeps it selected.</summary>
        private void Wrap(string open, string close)
        {
            int start = textBox.SelectionStart;
            string selected = textBox.SelectedText;
            textBox.SelectedText = open + selected + close;
            textBox.Select(start + open.Length, selected.Length);
            textBox.Focus();
        }

        /// <summary>The HTML markup of the body.</summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }
    }
}
