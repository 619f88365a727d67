// Stand-in for QuaraNo.Orm (ORM): fills the static EntityField properties of a Fields class from its attributes.
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using QuaraNo.Orm.Core;

namespace QuaraNo.Orm.Entities;

public abstract class EntityFieldsBase<T> where T : EntityFieldsBase<T>
{
    private static EntityTable fieldsTable;

    /// <summary>
    /// Reading Table through the derived class name does not run the derived static constructor, so run it
    /// here; when another thread is running it, this waits until the fields are filled.
    /// </summary>
    public static EntityTable Table
    {
        get
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
            return fieldsTable;
        }
    }

    protected static void InitFields()
    {
        if (fieldsTable is not null)
            return;
        var table = new EntityTable(typeof(T).GetCustomAttribute<EntityTableAttribute>().TableName, typeof(T));
        foreach (var property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Static))
        {
            var description = property.GetCustomAttribute<EntityFieldDescriptionAttribute>();
            if (description is null || property.PropertyType != typeof(EntityField))
                continue;
            var name = description.Name ?? Regex.Replace(property.Name, "(?<=[a-z0-9])([A-Z])", "_$1").ToLowerInvariant();
            var field = new EntityField(table, name, description);
            property.SetValue(null, field);
            table.Fields.Add(field);
            if (description.PrimaryKey)
                table.PrimaryKey = field;
            if (property.GetCustomAttribute<EntityFieldLastModifiedIndexAttribute>() is not null)
                table.LastModified = field;
        }
        fieldsTable = table;
    }
}
