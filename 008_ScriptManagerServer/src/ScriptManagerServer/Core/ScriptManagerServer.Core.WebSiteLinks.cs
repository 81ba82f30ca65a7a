/*
 * Holds the site base addresses; the analytics endpoint is built from the English one.
 */
namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    partial class WebSiteLinks
    {
        internal static readonly string WWW_ENG = "http://product-site.example";
         internal static readonly string WWW_RU = "http://product-site-ru.example";

        internal static readonly string ANALYTICS_PAGE = WWW_ENG + "/product-notify";
    }
}
