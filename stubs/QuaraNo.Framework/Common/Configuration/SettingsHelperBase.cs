// Stand-in for QuaraNo.Common (common library): fills [ConfigurationSetting] properties from a configuration section.
using System.Reflection;
using Microsoft.Extensions.Configuration;
using QuaraNo.Orm.DataTranslation;

namespace QuaraNo.Common.Configuration;

public abstract class SettingsHelperBase
{
    private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    protected SettingsHelperBase(string path, IConfiguration configuration)
    {
        IConfigurationSection section = configuration?.GetSection(path);
        foreach (PropertyInfo property in GetType().GetProperties(Flags))
        {
            var setting = property.GetCustomAttribute<ConfigurationSettingAttribute>();
            if (setting == null)
                continue;

            string raw = section?[setting.AppSetting ?? property.Name];
            object value = ValueConverter.Convert(string.IsNullOrEmpty(raw) ? setting.DefaultValue : raw, property.PropertyType);
            // A private setter is only reachable through the type that declares the property.
            property.DeclaringType.GetProperty(property.Name, Flags).SetValue(this, value);
        }
    }
}
