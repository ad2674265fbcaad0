namespace stockChartUser
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormNew950212 : Form
    {
        private void resetCoordinate() { } // TODO issue 3
        private void resetCoordinateKD() { } // TODO issue 3
        private string setPriceString(string price) { return null; } // TODO issue 3
        private long setPriceToStockPrice(long price) { return 0; } // TODO issue 3
        private void setPriceText(int x, int y) { } // TODO issue 3
        private void setRightHandStockPrice() { } // TODO issue 3
        private void drawKLine(Graphics g) { } // TODO issue 3
        private void drawXgapBMP(Bitmap bmp, Color color) { } // TODO issue 3
        private void drawYgapBMP(Bitmap bmp, Color color) { } // TODO issue 3
    }
}
