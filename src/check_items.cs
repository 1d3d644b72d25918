/*
 * Holds a display string together with an integer code, and the constructor sets both at once.
 */
using System.Windows.Forms;

namespace service_ValviNex
{
    public struct check_items
    {
        public string check_items_text;
        public int    check_items_dig;

        public check_items(string name, int code)
        {
            check_items_text = name;
            check_items_dig  = code;
        }
    }

}
