// Stands in for the game's web service: reads the POST form fields a request carries
// (application/x-www-form-urlencoded or multipart/form-data) plus any query-string fields.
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

            string contentType = request.ContentType ?? string.Empty;
            if (contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                ParseMultipart(body, contentType, fields);
            }
            else
            {
                ParseUrlEncoded(Encoding.UTF8.GetString(body), fields);
            }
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

        private static void ParseMultipart(byte[] body, string contentType, Dictionary<string, string> fields)
        {
            string boundary = null;
            foreach (string part in contentType.Split(';'))
            {
                string p = part.Trim();
                if (p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase))
                {
                    boundary = p.Substring("boundary=".Length).Trim('"');
                }
            }
            if (boundary == null)
            {
                return;
            }

            // Latin-1 keeps one char per byte, so offsets found in the text are byte offsets.
            Encoding latin1 = Encoding.Latin1;
            string text = latin1.GetString(body);
            string delimiter = "--" + boundary;
            int pos = text.IndexOf(delimiter, StringComparison.Ordinal);
            while (pos >= 0)
            {
                int partStart = pos + delimiter.Length;
                if (string.CompareOrdinal(text, partStart, "--", 0, 2) == 0)
                {
                    break;
                }
                int next = text.IndexOf("\r\n" + delimiter, partStart, StringComparison.Ordinal);
                if (next < 0)
                {
                    break;
                }
                string part = text.Substring(partStart, next - partStart);
                if (part.StartsWith("\r\n", StringComparison.Ordinal))
                {
                    part = part.Substring(2);
                }
                int headerEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headerEnd >= 0)
                {
                    string name = FieldName(part.Substring(0, headerEnd));
                    if (name != null)
                    {
                        string raw = part.Substring(headerEnd + 4);
                        fields[name] = Encoding.UTF8.GetString(latin1.GetBytes(raw));
                    }
                }
                pos = next + 2;
            }
        }

        private static string FieldName(string headers)
        {
            foreach (string line in headers.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                if (!line.StartsWith("Content-Disposition:", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                int at = line.IndexOf(" name=\"", StringComparison.OrdinalIgnoreCase);
                if (at < 0)
                {
                    at = line.IndexOf(";name=\"", StringComparison.OrdinalIgnoreCase);
                }
                if (at < 0)
                {
                    return null;
                }
                at += 7;
                int end = line.IndexOf('"', at);
                return end < 0 ? null : line.Substring(at, end - at);
            }
            return null;
        }
    }
}
