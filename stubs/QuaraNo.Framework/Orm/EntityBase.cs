// Stand-in for QuaraNo.Orm (ORM): an entity's value store with dirty tracking.
using QuaraNo.Orm.Core;
using QuaraNo.Orm.DataTranslation;

namespace QuaraNo.Orm.Entities;

public class EntityBase
{
    private readonly Dictionary<EntityField, object> values = new();
    private Dictionary<EntityField, object> stored = new();
    private readonly HashSet<EntityField> assigned = new();

    public EntityBase(EntityTable table) => Table = table;

    public EntityTable Table { get; }

    /// <summary>True for a row that came from or went into the database.</summary>
    internal bool IsStored { get; private set; }

    public T GetValue<T>(iMetaDataField field) => ValueConverter.Convert<T>(values.GetValueOrDefault((EntityField)field));

    public object this[iMetaDataField field]
    {
        get => values.GetValueOrDefault((EntityField)field);
        set
        {
            var entityField = (EntityField)field;
            values[entityField] = ValueConverter.Convert(value, entityField.FieldType);
            assigned.Add(entityField);
        }
    }

    public void SetValue(EntityField field, object value) => this[field] = value;

    /// <summary>A new entity: the fields assigned, null included. A stored one: the fields that differ from the database.</summary>
    internal List<EntityField> DirtyFields => IsStored
        ? values.Keys.Where(f => !Equals(values[f], stored.GetValueOrDefault(f))).ToList()
        : assigned.ToList();

    public bool IsDirty => DirtyFields.Count > 0;

    public bool Save(EntityHelper entityHelper) => entityHelper.Save(this);

    internal void Load(Dictionary<EntityField, object> row)
    {
        foreach (var (field, value) in row)
            values[field] = ValueConverter.Convert(value, field.FieldType);
        MarkStored();
    }

    internal void MarkStored()
    {
        stored = new(values);
        assigned.Clear();
        IsStored = true;
    }

    internal void MarkDeleted() => IsStored = false;
}

public static class EntityBaseExtension
{
    /// <summary>Null-safe: true only for a row that came from or went into the database.</summary>
    public static bool Exists(this EntityBase entity) => entity is not null && entity.IsStored;
}
