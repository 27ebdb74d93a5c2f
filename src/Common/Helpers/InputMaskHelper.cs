using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace BRARENEX.Web.Common.Helpers
{
    public static class InputMaskHelper
    {
        /// <summary>A text box that takes numbers only, with the given classes beside form-control.</summary>
        public static MvcHtmlString NumberTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression, string cssClass)
        {
            return html.TextBoxFor(expression, new { @class = "form-control " + cssClass.Trim(), type = "number" });
        }
    }
}
