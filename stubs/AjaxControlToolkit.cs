// Stand-in for AjaxControlToolkit (not served here): the three extenders Edit_Details declares,
// as plain controls that take the properties its markup sets and render nothing.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class MaskedEditExtender : Control
    {
    }

    public class CalendarExtender : Control
    {
    }

    public class FilteredTextBoxExtender : Control
    {
    }
}
