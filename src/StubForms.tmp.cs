namespace stockChartUser
{
    using System.Windows.Forms;
    // TODO issues 4 and 6: temporary shells
}
