/*
 * Tests Config against an executable path in a fresh temporary folder: every variant, unknown
 * keys, and case-insensitive brand lookup.
 */
using System;
using System.Configuration;
using System.IO;
using Xunit;

namespace AppConfig.Tests
{
    public class ConfigTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own GUID-named folder.
        /// </summary>
        private readonly string appExe = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "SportClubBat.exe");

        public ConfigTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(appExe));
            // The executable must exist before its configuration can be opened, so an empty file
            // is written.
            File.WriteAllText(appExe, "");
        }

        public void Dispose()
        {
            Directory.Delete(Path.GetDirectoryName(appExe), true);
        }

        private KeyValueConfigurationCollection Settings()
        {
            // Reopened from disk on each call, so the assertions see only what was saved.
            return ConfigurationManager.OpenExeConfiguration(appExe).AppSettings.Settings;
        }

        [Fact]
        public void EachVariantWritesItsAppTypeAndKeepsOtherSettings()
        {
            // Seeds an unrelated Server setting that must survive every call.
            File.WriteAllText(appExe + ".config",
                "<configuration><appSettings><add key=\"Server\" value=\"db\" /></appSettings></configuration>");
            var config = new Config();
            var variants = new Action<string, string>[] { config.CustomizeClub, config.CustomizeHeader,
                config.CustomizeBatClub, config.CustomizeBatHeader, config.CustomizeClubBodyCheck };
            foreach (var customize in variants)
            {
                // The variants run in turn on one file, so each must overwrite the AppType left by
                // the one before; CustomizeBatHeader, for example, must leave "BatHeader".
                customize("NORVIRIA2", appExe);
                var settings = Settings();
                Assert.Equal(customize.Method.Name.Substring("Customize".Length), settings["AppType"].Value);
                Assert.Equal("NORVIRIA2", settings["BrandKey"].Value);
                Assert.Equal("db", settings["Server"].Value);
            }
        }

        [Fact]
        public void UnknownKeyThrowsBeforeAnythingIsWritten()
        {
            // "Config" and "Main" are real types outside the Brands namespace, so they must not
            // count as brands.
            foreach (string key in new[] { "nobrand", "", "Config", "Main" })
            {
                Assert.ThrowsAny<Exception>(() => new Config().CustomizeClub(key, appExe));
                Assert.ThrowsAny<Exception>(() => Config.GetPropertyInfo(key, "IsValidCode"));
            }
            // No call may get far enough to create a configuration file.
            Assert.False(File.Exists(appExe + ".config"));
        }

        [Fact]
        public void BrandPropertyIsFoundIgnoringCaseOfTheKey()
        {
            Assert.Equal("1", Config.GetPropertyInfo("NorViria", "IsValidCode").GetValue(new object(), null));
            Assert.Null(Config.GetPropertyInfo("norviria", "NoSuchProperty"));
        }
    }
}
