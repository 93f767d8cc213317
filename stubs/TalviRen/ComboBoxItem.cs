// Stand-in for the maker's TalviRen utility library, which can't be had: only what PXPLibWF calls.
namespace TalviRen.ComboBoxItems
{
    /// <summary>
    /// A combo box entry that shows its text. Items are compared by reference.
    /// </summary>
    public class ComboBoxItem
    {
        readonly string _text;

        public ComboBoxItem(string text)
        {
            _text = text;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
