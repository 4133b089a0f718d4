/*
 * Uses reflection to read each non-public static property of the given strongly typed resource
 * classes, skipping ResourceManager and CultureInfo, and checks every bitmap and string it gets
 * back. A bitmap only has to load as a Bitmap. A string must not be blank or equal to its own
 * name. Format strings must place their argument, and filter strings must form description and
 * pattern pairs.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every property of a strongly typed resource class, looked up through the class's own
    /// ResourceManager, in its own assembly.
    /// </summary>
    public class ResourcesTests
    {
        [Theory]
        [InlineData(typeof(SOLTATRO.Pa.Dialogs.Properties.Resources))]
        [InlineData(typeof(SOLTATRO.Pa.Properties.Resources))]
        public void EveryPropertyReturnsUsableResource(Type resources)
        {
            foreach (PropertyInfo property in resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
            {
                string name = property.Name;
                if (property.PropertyType == typeof(ResourceManager) || property.PropertyType == typeof(CultureInfo))
                    continue;
                object value = property.GetValue(null);
                if (property.PropertyType == typeof(Bitmap))
                {
                    Assert.True(value is Bitmap, name);
                    continue;
                }

                string text = (string)value;
                Assert.False(string.IsNullOrWhiteSpace(text) || text == name, name);
                if (name.Contains("Fmt") || name.Contains("Format"))
                    Assert.True(string.Format(text, "<value>").Contains("<value>"), name);
                if (name.EndsWith("Filter"))
                {
                    // A filter such as "Text|*.txt|All|*.*" splits into four parts: even indexes
                    // are descriptions and odd indexes are patterns, so the count must be even and
                    // no part may be empty.
                    string[] parts = text.Split('|');
                    Assert.True(parts.Length % 2 == 0 && parts.All(part => part.Length > 0), name);
                    Assert.True(parts.Where((part, i) => i % 2 == 1).All(pattern => pattern.Contains("*.")), name);
                }
            }
        }
    }
}
