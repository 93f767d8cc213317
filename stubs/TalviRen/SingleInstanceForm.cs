// Stand-in for the maker's TalviRen utility library, which can't be had: only what PXPLibWF calls.
using System.Windows.Forms;

namespace TalviRen.Forms
{
    /// <summary>
    /// The base class of GraphForm: a plain Form.
    /// </summary>
    public class SingleInstanceForm : Form
    {
    }
}
