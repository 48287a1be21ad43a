/*
 * Writes a brand key and an application type into another program's configuration file. The public
 * Customize methods differ only in the application type they pass, which equals the method name
 * after "Customize". Customize resolves the brand class first, so an unknown key throws before any
 * file is opened or saved. GetPropertyInfo reuses that lookup to read a brand's static properties.
 */
using System;
using System.Configuration;
using System.Reflection;

namespace AppConfig
{
    /// <summary>
    /// 按配置代码（品牌）写入程序的配置
    /// </summary>
    public class Config
    {
        public static PropertyInfo GetPropertyInfo(string brandKey, string propertyName)
        {
            // Returns null rather than throwing when the brand has no such public static property;
            // an unknown brand still throws.
            return GetBrandType(brandKey).GetProperty(propertyName, BindingFlags.Public | BindingFlags.Static);
        }

        public void CustomizeClub(string brandKey, string appExe)
        {
            Customize(brandKey, appExe, "Club");
        }

        public void CustomizeHeader(string brandKey, string appExe)
        {
            Customize(brandKey, appExe, "Header");
        }

        public void CustomizeBatClub(string brandKey, string appExe)
        {
            Customize(brandKey, appExe, "BatClub");
        }

        public void CustomizeBatHeader(string brandKey, string appExe)
        {
            Customize(brandKey, appExe, "BatHeader");
        }

        public void CustomizeClubBodyCheck(string brandKey, string appExe)
        {
            Customize(brandKey, appExe, "ClubBodyCheck");
        }

        /// <summary>
        /// 品牌类：AppConfig.Brands 命名空间中与配置代码同名（不分大小写）的类
        /// </summary>
        private static Type GetBrandType(string brandKey)
        {
            // A match needs the exact namespace and a case-insensitive name. So "NORVIRIA2" finds
            // only Norviria2, while "Config" or "" find nothing and throw.
            foreach (Type type in typeof(Config).Assembly.GetTypes())
            {
                if (type.Namespace == typeof(Brands.Norviria).Namespace
                    && string.Equals(type.Name, brandKey, StringComparison.OrdinalIgnoreCase))
                {
                    return type;
                }
            }
            throw new ArgumentException("未知的配置代码：" + brandKey);
        }

        private static void Customize(string brandKey, string appExe, string appType)
        {
            GetBrandType(brandKey);

            Configuration configuration = ConfigurationManager.OpenExeConfiguration(appExe);
            KeyValueConfigurationCollection settings = configuration.AppSettings.Settings;
            // Each key is removed and then added again so the saved value is the new one; settings
            // under other keys are not touched.
            settings.Remove("BrandKey");
            settings.Add("BrandKey", brandKey);
            settings.Remove("AppType");
            settings.Add("AppType", appType);
            configuration.Save();
        }
    }
}
