namespace stockChartUser
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public partial class FormNew950212 : Form
    {
        private long[] calculate_3_price(long open, long high, long low, long close) { return null; } // TODO issue 4
        private long[] calculate_5_price_GOLD_SEPRATE(long high, long low) { return null; } // TODO issue 4
        private string setPriceString_for_3_price(string price) { return null; } // TODO issue 4
        private void show_3_gate_price() { } // TODO issue 4
        private void compute_similar_tomorrw() { } // TODO issue 4
        private void drawYgapBMP_YING(Bitmap bmp) { } // TODO issue 4
        private void draw_yesterday_period(Graphics g) { } // TODO issue 4
        private void drawMouseLine_panel4_for_graphics(Graphics g) { } // TODO issue 4
        private void drawMouseLine_panel7_for_graphics(Graphics g) { } // TODO issue 4
        private void drawMouseLine_panel8_for_graphics(Graphics g) { } // TODO issue 4
        private void draw_small_AV(Graphics g, int x) { } // TODO issue 4
        private void draw_KEY_K_LINE(Graphics g, int x) { } // TODO issue 4
        private void draw_OP_SP_SC_LINE(Graphics g, int x) { } // TODO issue 4
        private void draw_OP_STAR_LINE_FOR_NEXT_K(Graphics g, int x) { } // TODO issue 4
        private void draw_OP_BC_BP_LINE(Graphics g, int x) { } // TODO issue 4
        private void draw_OP_WEEK_3(Graphics g, int x) { } // TODO issue 4
        private void draw_STOP_EARN_LINE(Graphics g, int x) { } // TODO issue 4
        private void draw_STOP_EARN_LINE_NEW_FAST(Graphics g, int x) { } // TODO issue 4
        private void draw_BBBaned_LINE(Graphics g, int x) { } // TODO issue 4
        private string getRegistyKey(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\stockChartUser"))
            {
                if (key == null)
                    return null;
                object value = key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }

        private void writeRegistyKey(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\stockChartUser"))
            {
                key.SetValue(name, value);
            }
        }
        private void set_registyKey_for_multiPIC() { } // TODO issue 4
        private void auto_set_right_panel_up_down() { } // TODO issue 4
    }
}
