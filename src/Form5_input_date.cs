/*
 * A modal dialog for jumping to a date: the user types into one text box and presses OK or Cancel,
 * and the caller reads the trimmed text through GetMsg after the dialog closes.
 */
namespace stockChartUser
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 跳至指定日期（工具列按鈕 14）：輸入日期後按確定，GetMsg() 傳回輸入的文字。
    /// </summary>
    public class Form5_input_date : Form
    {
        private Label label1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;

        public Form5_input_date()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label1.Location = new Point(12, 12);
            this.label1.Size = new Size(220, 18);
            this.label1.Text = "請輸入日期（例：1050318）";
            this.textBox1.Location = new Point(12, 34);
            this.textBox1.Size = new Size(220, 22);
            this.button1.Location = new Point(40, 66);
            this.button1.Size = new Size(75, 25);
            this.button1.Text = "確定";
            // With a DialogResult set, clicking this button closes the modal dialog and returns
            // that result, so the form needs no click handlers.
            this.button1.DialogResult = DialogResult.OK;
            this.button2.Location = new Point(130, 66);
            this.button2.Size = new Size(75, 25);
            this.button2.Text = "取消";
            this.button2.DialogResult = DialogResult.Cancel;
            // Pressing Enter acts as OK and pressing Esc acts as Cancel.
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(246, 102);
            this.Controls.AddRange(new Control[] { this.label1, this.textBox1, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "跳至日期";
        }

        /// <summary>
        /// Returns the typed text with surrounding whitespace removed. It may be empty, and any
        /// parsing of the date is left to the caller.
        /// </summary>
        public string GetMsg()
        {
            return textBox1.Text.Trim();
        }
    }
}
