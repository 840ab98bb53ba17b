// Stand-in for ExtendedDotNET.Controls.Panels: a gradient panel, here a plain Panel.
namespace ExtendedDotNET.Controls.Panels
{
    public class Panel : System.Windows.Forms.Panel
    {
    }
}
