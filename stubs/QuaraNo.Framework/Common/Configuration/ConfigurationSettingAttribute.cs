// Stand-in for QuaraNo.Common (common library): marks a settings property with its configuration key and default.
namespace QuaraNo.Common.Configuration;

[AttributeUsage(AttributeTargets.Property)]
public class ConfigurationSettingAttribute : Attribute
{
    public ConfigurationSettingAttribute()
    {
    }

    public ConfigurationSettingAttribute(string appSetting) => AppSetting = appSetting;

    public string AppSetting { get; set; }
    public object DefaultValue { get; set; }
}
