// Stand-in for ComponentOne's C1.Win.C1Command and C1.Win.C1Ribbon: the docking tab is a plain
// TabControl, its pages TabPages, and the status bar a StatusStrip.
namespace C1.Win.C1Command
{
    public class C1DockingTab : System.Windows.Forms.TabControl
    {
    }

    public class C1DockingTabPage : System.Windows.Forms.TabPage
    {
    }
}

namespace C1.Win.C1Ribbon
{
    public class C1StatusBar : System.Windows.Forms.StatusStrip
    {
    }
}
