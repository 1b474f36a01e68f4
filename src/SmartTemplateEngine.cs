/*
 * Loads a UTF-8 text template embedded in the assembly and replaces each {{key}} placeholder with
 * its value.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Reflection;

namespace JeusManager
{
    public static class SmartTemplateEngine
    {
        private static readonly Encoding TemplateEncoding = Encoding.UTF8;

        public static string GetRenderedText(string fileName, Dictionary<string, string> tokens)
        {
            string templateText = ReadEmbeddedResource(fileName);
            foreach (var kv in tokens)
            {
                // Every occurrence is replaced, so with NAME→"Foo" the text "{{NAME}}-{{NAME}}"
                // becomes "Foo-Foo". Placeholders with no matching token stay as written.
                templateText = templateText.Replace("{{" + kv.Key + "}}", kv.Value);
            }
            return templateText;
        }

        private static string ReadEmbeddedResource(string fileName)
        {
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string resourceName = "JeusManager.Templates." + fileName; 
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                {
                    // A missing resource, like any read error, yields "", so the render silently
                    // returns an empty string.
                    if (stream == null) return "";
                    using (StreamReader sr = new StreamReader(stream, TemplateEncoding))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch { return ""; }
        }
    }
}
