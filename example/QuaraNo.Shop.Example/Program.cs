using QuaraNo.Cms;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Common;

var builder = WebApplication.CreateBuilder(args);

// The ORM stand-in stores in the SQLite file named in appsettings.json.
EntityHelper.ConnectionString = builder.Configuration.GetConnectionString("Shop");

builder.Services.AddCmsStandIns();
builder.Services.AddShop();
builder.Services.AddControllersWithViews()
    .AddApplicationPart(typeof(ShopServiceCollectionExtensions).Assembly);

var app = builder.Build();
app.MapDefaultControllerRoute();
app.MapCmsScripts();
app.Run();

public partial class Program
{
}
