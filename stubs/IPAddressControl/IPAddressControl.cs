// Stand-in for the outside IPAddressControlLib control (not served by any registry), not part of
// the product: a plain text box holding the dotted address, with the members the designer sets.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }

        public bool AutoHeight { get; set; }
    }
}
