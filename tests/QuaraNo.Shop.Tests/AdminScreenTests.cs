/*
 * Drives the article admin screens through an in-memory copy of the web app. AdminHost points the
 * app at its own new SQLite file, sets whether new articles may be created, and registers
 * StartCheckedDataContext as the shop data context. The page tests fetch Overview and Details and
 * look for fixed HTML fragments. The other tests post form fields to the ArticleOverview and
 * ArticleDetailsSave actions and read the JSON they answer. Rows are seeded with ShopTestHost.Save
 * and read back with EntityHelper apart from the app, so the tests rely on both reaching the file
 * the host uses.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using QuaraNo.Cms.Entities;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Services;

namespace QuaraNo.Shop.Tests;

/// <summary>
/// The example host in memory on a new SQLite file, with the article admin's setting for new articles.
/// </summary>
public sealed class AdminHost : IDisposable
{
    /// <summary>
    /// Each host takes a new database path from ShopTestHost, and Dispose deletes that file again,
    /// so rows seeded in one test are not seen by another.
    /// </summary>
    private readonly string path = ShopTestHost.NewDatabasePath();
    private readonly WebApplicationFactory<Program> factory = new();

    public AdminHost(bool allowNewArticle = true)
    {
        // The settings replace the Shop connection string with this host's file and pass
        // allowNewArticle as the text "True" or "False". ConfigureTestServices runs after the
        // app's own registrations, so the singleton from StartCheckedDataContext.Create is the
        // IShopDataContextService the app resolves.
        Client = factory.WithWebHostBuilder(builder => builder
            .UseSetting("ConnectionStrings:Shop", $"Data Source={path}")
            .UseSetting("ShopArticleAdmin:shop_article_admin_allow_new_article", allowNewArticle.ToString())
            .ConfigureTestServices(services => services.AddSingleton<IShopDataContextService>(StartCheckedDataContext.Create)))
            .CreateClient();
    }

    public HttpClient Client { get; }

    /// <summary>Posts the form fields to the admin action and returns its JSON answer.</summary>
    public async Task<JsonElement> Post(string action, params (string Name, string Value)[] form)
    {
        // The status code is not checked and the body is parsed as JSON whatever the status, so a
        // test sees a failure only through answer fields such as Succes and Error.
        var response = await Client.PostAsync($"/ShopArticleAdmin/{action}",
            new FormUrlEncodedContent(form.Select(f => KeyValuePair.Create(f.Name, f.Value))));
        return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
    }

    public static List<ShopArticleEntity> StoredArticles()
    {
        using var entityHelper = EntityHelper.Create();
        // FetchCollection gets the condition Id != 0, which matches every row with a nonzero id;
        // in these tests that is each stored article.
        return entityHelper.FetchCollection<ShopArticleEntity>(ShopArticleFields.Id != 0);
    }

    public void Dispose()
    {
        // Waits for the background start checks before anything is torn down, so they are not
        // still using the database when the client, the host and the file go away.
        StartCheckedDataContext.WaitForStartChecks();
        Client.Dispose();
        factory.Dispose();
        ShopTestHost.DeleteDatabase(path);
    }
}

public class AdminScreenTests
{
    /// <summary>
    /// Runs once with new articles allowed and once without; the grid, its data url and its column
    /// templates must render both times, and only the New button's script line depends on the
    /// setting.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task OverviewRendersTheArticleListWithTheNewButtonOnlyWhenAllowed(bool allowNewArticle)
    {
        using var host = new AdminHost(allowNewArticle);

        var html = await host.Client.GetStringAsync("/ShopArticleAdmin/Overview");

        Assert.Contains("\"url\":\"/ShopArticleAdmin/ArticleOverview\"", html);
        foreach (var template in new[] { "ArticleNumber", "Description", "LabelShort", "Price" })
            Assert.Contains($"{{\"field\":\"{template}\"", html);
        // Comparing with Equal rather than Contains also demands that the line is absent when new
        // articles are not allowed.
        Assert.Equal(allowNewArticle, html.Contains("$bttnNew.removeClass(\"disabled hide\");"));
    }

    [Fact]
    public async Task OverviewDataIsThePagersPageOfFilteredSortedArticlesWithTheFormLists()
    {
        using var host = new AdminHost();
        var domain = ShopTestHost.Save(new DomainEntity { Name = "shop.example", DateModified = DateTime.Now });
        var group = ShopTestHost.Save(new ShopArticleGroupEntity { Label = "Fasteners", DateModified = DateTime.Now });
        var type = ShopTestHost.Save(new ShopArticleTypeEntity { Label = "Part", DateModified = DateTime.Now });
        // In the group by number descending: A4, A3, A2 (inactive), A1; by description: A4, A2, A3, A1.
        foreach (var (number, description, inactive, fkGroup) in new (string, string, bool, uint?)[]
            { ("A1", "Washer", false, group.Id), ("A2", "Bolt", true, group.Id), ("A3", "Nut", false, group.Id), ("A4", "Anchor", false, group.Id), ("A5", "Hook", false, null) })
            ShopTestHost.Save(new ShopArticleEntity { ArticleNumber = number, Description = description, LabelShort = number, Inactive = inactive, FkArticleGroup = fkGroup });

        // The group filter drops A5 and ShowAll keeps the inactive A2, which leaves A4, A3, A2, A1
        // by number descending; with one article per page, page 3 is A2 alone.
        var answer = await host.Post("ArticleOverview", ("Page", "3"), ("PageSize", "1"), ("SortField", "ArticleNumber"),
            ("SortDirection", "DESC"), ("Filter.ShowAll", "true"), ("Filter.FkArticleGroup", group.Id.ToString()));

        Assert.Equal("A2", Assert.Single(answer.GetProperty("Data").EnumerateArray()).GetProperty("ArticleNumber").GetString());
        foreach (var (list, id, label) in new[] { ("FkDomain", domain.Id, "shop.example"), ("FkArticleGroup", group.Id, "Fasteners"), ("FkArticleType", type.Id, "Part") })
        {
            var item = Assert.Single(answer.GetProperty("FormData").GetProperty(list).EnumerateArray());
            Assert.Equal((id, label), (item.GetProperty("Id").GetUInt32(), item.GetProperty("Label").GetString()));
        }
    }

    [Fact]
    public async Task DetailsShowsTheArticlesValuesWithTheirLabels()
    {
        using var host = new AdminHost();
        var article = ShopTestHost.Save(new ShopArticleEntity { ArticleNumber = "A1", Description = "Bolt M6", LabelShort = "bolt", FkArticleGroup = 3, PerUnit = true, Inactive = false });

        var html = await host.Client.GetStringAsync($"/ShopArticleAdmin/Details/{article.Id}");

        Assert.Contains("<label for=\"Description\">Description</label><span><input id=\"Description\" name=\"Description\" type=\"text\" value=\"Bolt M6\" />", html);
        Assert.Contains("<input id=\"ArticleNumber\" name=\"ArticleNumber\" type=\"text\" value=\"A1\" />", html);
        Assert.Contains("<input id=\"LabelShort\" name=\"LabelShort\" type=\"text\" value=\"bolt\" />", html);
        Assert.Contains("<select data-value=\"3\" id=\"FkArticleGroup\" name=\"FkArticleGroup\">", html);
        // In these fragments attributes come in alphabetical order, so a checked box shows checked
        // before id, and the Inactive input, stored as false, is matched by an input that starts
        // with id.
        Assert.Contains("<input checked=\"checked\" id=\"PerUnit\" name=\"PerUnit\"", html);
        Assert.Contains("<input id=\"Inactive\" name=\"Inactive\"", html);
    }

    [Fact]
    public async Task DetailsWithoutIdIsTheEmptyFormOfANewArticle()
    {
        using var host = new AdminHost();

        var html = await host.Client.GetStringAsync("/ShopArticleAdmin/Details");

        Assert.Contains("<input id=\"Description\" name=\"Description\" type=\"text\" value=\"\" />", html);
        Assert.Contains("\"/ShopArticleAdmin/ArticleDetailsSave\"", html);
    }

    [Fact]
    public async Task SaveStoresANewArticleThenItsChangesAndNothingForAnUnknownId()
    {
        using var host = new AdminHost();

        // The first post has no Id, so it creates the article and answers with its new id in Data.
        // The second sends that id with a new description and no PerUnit. The third sends an id no
        // row has and must neither succeed nor add a row.
        var created = await host.Post("ArticleDetailsSave", ("ArticleNumber", "A1"), ("Description", "Bolt"), ("LabelShort", "bolt"), ("PerUnit", "true"));
        var id = created.GetProperty("Data").GetProperty("Id").GetUInt32();
        var changed = await host.Post("ArticleDetailsSave", ("Id", id.ToString()), ("ArticleNumber", "A1"), ("Description", "Bolt M6"), ("LabelShort", "bolt"));
        var unknown = await host.Post("ArticleDetailsSave", ("Id", (id + 1).ToString()), ("ArticleNumber", "A2"), ("Description", "Nut"), ("LabelShort", "nut"));

        Assert.True(created.GetProperty("Succes").GetBoolean());
        Assert.True(changed.GetProperty("Succes").GetBoolean());
        Assert.False(unknown.GetProperty("Succes").GetBoolean());
        Assert.Equal("Bolt M6", changed.GetProperty("Data").GetProperty("Description").GetString());
        var stored = Assert.Single(AdminHost.StoredArticles());
        // PerUnit was true after the first save but is null now, because the second form left it
        // out and the save wrote the missing field as null instead of keeping the stored value.
        Assert.Equal((id, "A1", "Bolt M6", "bolt", (bool?)null), (stored.Id, stored.ArticleNumber, stored.Description, stored.LabelShort, stored.PerUnit));
    }

    [Fact]
    public async Task SaveWithoutTheRequiredFieldsAnswersTheErrorAndStoresNothing()
    {
        using var host = new AdminHost();

        // Only Description is sent, and the answer's Error names both missing required fields,
        // ArticleNumber and LabelShort.
        var answer = await host.Post("ArticleDetailsSave", ("Description", "Bolt"));

        Assert.False(answer.GetProperty("Succes").GetBoolean());
        Assert.Contains("ArticleNumber", answer.GetProperty("Error").GetString());
        Assert.Contains("LabelShort", answer.GetProperty("Error").GetString());
        Assert.Empty(AdminHost.StoredArticles());
    }
}
