/*
 * A dialog that edits 20 group names, stored together as one semicolon-separated string under the
 * key userStockModeName. The string is read and written through the owning main window's
 * getRegistyKey and writeRegistyKey. The constructor splits that string into 20 text boxes. OK
 * joins the boxes back into one string, stores it, and has the owner reload its names with
 * set_user_stock_name_READ_REGISTKEY before the dialog closes. Cancel closes without storing
 * anything.
 */
namespace stockChartUser
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 設定 20 個自選股群組名稱。
    /// </summary>
    public class userStock_SETNAME : Form
    {
        private FormNew950212 owner;
        private TextBox[] textBoxName = new TextBox[20];
        private Button button1, button2;

        public userStock_SETNAME(FormNew950212 owner)
        {
            this.owner = owner;
            this.Text = "設定群組名稱";
            // The height fits 20 rows spaced 26 pixels apart, plus 50 pixels for the button row:
            // 570 in all.
            this.ClientSize = new System.Drawing.Size(250, 20 * 26 + 50);

            // 開啟前主視窗已把目前名稱寫入 userStockModeName，由此讀出
            string strRead = owner.getRegistyKey("userStockModeName");
            // If no value is stored, there are no parts and every box starts empty. With fewer
            // than 20 parts, the remaining boxes are blank, and parts past the twentieth are
            // ignored.
            string[] parts = strRead != null ? strRead.Split(';') : new string[0];
            for (int i = 0; i < 20; i++)
            {
                Label label = new Label();
                label.Text = "群組" + (i + 1);
                label.SetBounds(10, 13 + i * 26, 60, 20);
                textBoxName[i] = new TextBox();
                textBoxName[i].Text = i < parts.Length ? parts[i] : "";
                textBoxName[i].SetBounds(75, 10 + i * 26, 160, 20);
                this.Controls.Add(label);
                this.Controls.Add(textBoxName[i]);
            }
            button1 = new Button();
            button1.Text = "確定";
            button1.SetBounds(75, 20 * 26 + 15, 75, 25);
            button1.Click += new EventHandler(button1_Click);
            button2 = new Button();
            button2.Text = "取消";
            button2.SetBounds(160, 20 * 26 + 15, 75, 25);
            button2.Click += new EventHandler(button2_Click);
            this.Controls.Add(button1);
            this.Controls.Add(button2);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // 與 set_user_stock_name_WRITE_REGISTKEY 同樣寫法：每個名稱後加 ';'，再由主視窗讀回選單
            string tmpSTR = "";
            for (int i = 0; i < 20; i++)
            {
                // Every name gets a trailing ';', so empty boxes still keep their positions.
                // Twenty names give 20 separators, so splitting the string on reopen yields 21
                // parts, and the last one, which is empty, is never used.
                tmpSTR = tmpSTR + textBoxName[i].Text + ";";
            }
            owner.writeRegistyKey("userStockModeName", tmpSTR);
            owner.set_user_stock_name_READ_REGISTKEY();
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
