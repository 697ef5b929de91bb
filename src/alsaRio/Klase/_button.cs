/*
 * Button subclass with no members of its own; behaves as Button.
 */
using System.Windows.Forms;

namespace alsaRio.Klase
{
    public class _button : Button
    {
    }
}
