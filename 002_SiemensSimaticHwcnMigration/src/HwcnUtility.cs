using System.Globalization;
using Siemens.Automation.Migration.Framework.TreeManager;

namespace Siemens.Simatic.Hwcn.Migration
{
    /// <summary>
    /// Helpers shared by the hardware configuration post-processors.
    /// </summary>
    public static class HwcnUtility
    {
        /// <summary>
        /// Creates a comment proxy that carries the text in the current UI language, to be added
        /// under a target's Comment relation.
        /// </summary>
        public static ITmProxy AddMultilanguageComments(IPmContext pmContext, string comment)
        {
            ITmProxy commentProxy = pmContext.TmFactory.CreateProxy("TmGenericProxy", null);
            commentProxy.AddAttribute("Culture", CultureInfo.CurrentUICulture.Name);
            commentProxy.AddAttribute("Text", comment);
            return commentProxy;
        }
    }
}
