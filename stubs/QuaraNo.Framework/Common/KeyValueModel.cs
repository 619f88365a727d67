// Stand-in for QuaraNo.Common (common library): an id with a display label, as the admin screens read it.
namespace QuaraNo.Common;

public class KeyValueModel<T>(T key, string value)
{
    public T Id { get; } = key;
    public string Label { get; } = value;
}
