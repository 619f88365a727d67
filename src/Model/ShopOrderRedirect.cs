/*
 * Carries two nullable unsigned integers and a nullable DateTime, and has no behaviour.
 */
using System;
namespace QuaraNo.Shop.Model
{
    public class ShopOrderRedirect
    {
        public uint? O { get; set; }

        public DateTime? N { get; set; }

        public uint? P { get; set; }
    }
}
