/*
 * Stand-in for the third-party tab control (Dotnetrix.Controls, shipped as TabControlEX.dll), which
 * no package registry serves: plain subclasses of the WinForms tab control and page.
 */
using System.Windows.Forms;

namespace Dotnetrix.Controls
{
    public class TabControlEX : TabControl
    {
    }

    public class TabPageEX : TabPage
    {
    }
}
