// Stand-in for QuaraNo.Cms (CMS host): typed service lookup on a validation context.
using System.ComponentModel.DataAnnotations;

namespace QuaraNo.Cms.Models;

public static class ValidationContextExtensions
{
    public static T GetService<T>(this ValidationContext validationContext) =>
        (T)validationContext.GetService(typeof(T));
}
