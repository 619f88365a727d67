using QuaraNo.Common.Configuration;

using Microsoft.Extensions.Configuration;

namespace QuaraNo.Shop.Common;

/// <summary>
/// Article admin settings read from the "ShopArticleAdmin" configuration section, with the default
/// below when a key is absent.
/// </summary>
public class ShopArticleAdminSettings(IConfiguration configuration) : SettingsHelperBase(PATH, configuration)
{
    private const string PATH = "ShopArticleAdmin";

    /// <summary>
    /// Shows the overview's button for a new article.
    /// </summary>
    [ConfigurationSetting("shop_article_admin_allow_new_article", DefaultValue = false)]
    public bool ShopArticleAdminAllowNewArticle { get; private set; }
}
