// Stand-in for QuaraNo.Common (common library): null-safe date parts.
namespace QuaraNo.Common.Extensions;

public static class DateTimeExtensions
{
    public static int? Year(this DateTime? date) => date?.Year;
}
