/*
 * Subclasses Iso3166CacheHelper unchanged; its constructor only calls the base constructor.
 */
using QuaraNo.Cms.Iso3166;
using QuaraNo.Shop.Resources;

namespace QuaraNo.Shop.Services
{
    public class ShopIso3166Helper : Iso3166CacheHelper
    {
        public ShopIso3166Helper() : base()
        {
        }
    }
}
