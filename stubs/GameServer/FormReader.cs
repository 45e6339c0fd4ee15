// Stands in for the game's web service: reads the POST form fields a request carries
// (application/x-www-form-urlencoded, as WWWForm sends them) plus any query-string fields.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace GameServer
{
    internal static class FormReader
    {
        public static Dictionary<string, string> Read(HttpListenerRequest request)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.Ordinal);
            ParseUrlEncoded(request.Url.Query.TrimStart('?'), fields);

            if (!request.HasEntityBody)
            {
                return fields;
            }

            byte[] body;
            using (MemoryStream buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }

            ParseUrlEncoded(Encoding.UTF8.GetString(body), fields);
            return fields;
        }

        private static void ParseUrlEncoded(string text, Dictionary<string, string> fields)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                fields[Decode(name)] = Decode(value);
            }
        }

        private static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }
}
