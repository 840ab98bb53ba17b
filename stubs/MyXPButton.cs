// Stand-in for the MyXPButton library: an XP-styled button, here a plain Button.
namespace MyXPButton
{
    public class MyXPButton : System.Windows.Forms.Button
    {
    }
}
