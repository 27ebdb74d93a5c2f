using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Rows of a Bootstrap form-horizontal form: the label in col-sm-4, the control in col-sm-8.
    /// </summary>
    public static class SharedHelpers
    {
        public static MvcHtmlString RenderFormRow(string label, IHtmlString control)
        {
            return RenderFormRow(label, control, null, false);
        }

        /// <param name="mandatory">marks the label of a field that must be filled</param>
        public static MvcHtmlString RenderFormRow(string label, IHtmlString control, IHtmlString validation, bool mandatory)
        {
            return MvcHtmlString.Create(string.Format(
                "<div class=\"form-group\"><label class=\"col-sm-4 control-label\">{0}{1}</label><div class=\"col-sm-8\">{2}{3}</div></div>",
                HttpUtility.HtmlEncode(label), mandatory ? " <span class=\"text-danger\">*</span>" : "", control, validation));
        }

        /// <param name="text">the caption beside the check box</param>
        public static MvcHtmlString RenderFormRowCheckBox(string label, IHtmlString checkBox, IHtmlString validation, bool mandatory, string text)
        {
            var control = MvcHtmlString.Create("<div class=\"checkbox\"><label>" + checkBox + " " + HttpUtility.HtmlEncode(text) + "</label></div>");
            return RenderFormRow(label, control, validation, mandatory);
        }
    }
}
