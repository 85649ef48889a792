// Stand-in for AjaxControlToolkit (not served here): the three extenders Edit_Details declares,
// as plain controls that take the properties its markup sets and render nothing.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class MaskedEditExtender : Control
    {
        public string TargetControlID { get; set; }
        public string Mask { get; set; }
        public string MaskType { get; set; }
    }

    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }
        public string Format { get; set; }
    }

    public class FilteredTextBoxExtender : Control
    {
        public string TargetControlID { get; set; }
        public string FilterType { get; set; }
    }
}
