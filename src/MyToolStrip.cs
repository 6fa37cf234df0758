/*
 * A ToolStrip subclass that adds no members or behaviour.
 */
using System.Windows.Forms;

namespace stayfocused2
{
    public class MyToolStrip : ToolStrip
    {
    }
}
