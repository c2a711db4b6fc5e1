using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using UnityUtils;

namespace GameCenterUtils.Models
{
    /// <summary>
    /// The Sticker object contains preview and context image files in bytes or string
    /// </summary>
    [DataContract]
    public class Sticker : JsonBase
    {
        /// <summary>
        /// The large image in string
        /// </summary>
        [DataMember] private string stringContext;
        /// <summary>
        /// The preview image in string
        /// </summary>
        [DataMember] private string stringPreview;
        /// <summary>
        /// The large image in string Base64 encoded
        /// </summary>
        [DataMember] private string stringContextBase64;
        /// <summary>
        /// The preview image in string Base64 encoded
        /// </summary>
        [DataMember] private string stringPreviewBase64;

        public Sticker()
        {
        }

        /// <summary>
        ///     Create a sticker with error
        /// </summary>
        /// <param name="error">The sticker error</param>
        public Sticker(string error) : base(error)
        {
        }

        /// <summary>
        ///     Create a sticker from datarow
        /// </summary>
        /// <param name="dataRow">The sticker datarow</param>
        public Sticker(DataRow dataRow)
        {
            // An "Error" column ends construction early, leaving every image empty.
            if (dataRow.Table.Columns.Contains("Error"))
            {
                Error = Parser.To(dataRow["Error"], "");
                return;
            }

            if (dataRow.Table.Columns.Contains("id"))
            {
                Id = Parser.To(dataRow["id"], 0);
            }

            if (dataRow.Table.Columns.Contains("Context"))
            {
                // The casts to byte[] assume binary columns; a DBNull value throws
                // InvalidCastException instead of defaulting.
                Context = (byte[]) dataRow["Context"];
            }

            if (dataRow.Table.Columns.Contains("Preview"))
            {
                Preview = (byte[]) dataRow["Preview"];
            }
        }

        /// <summary>
        /// The JSON keys match the private field names, so renaming those fields breaks parsing.
        /// The direct string casts throw if a value is not a string.
        /// </summary>
        protected Sticker(Hashtable hashTable)
        {
            Id = Parser.To(hashTable["Id"], 0);
            stringContext = (string) hashTable["stringContext"];
            stringPreview = (string) hashTable["stringPreview"];
            Name = (string) hashTable["Name"];
            Error = Parser.To(hashTable["Error"], "");
            stringContextBase64 = (string) hashTable["stringContextBase64"];
            stringPreviewBase64 = (string) hashTable["stringPreviewBase64"];
        }

        /// <summary>
        ///     The sticker id
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        ///     The sticker name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///     Parsed byte array of large image
        /// </summary>
        public byte[] Context
        {
            get
            {
                // An unset image yields an empty array rather than null.
                var bytes = new byte[0];
                if (!string.IsNullOrEmpty(stringContext))
                {
                    // This decodes with GetBytes, whose byte count equals the string length, so it
                    // does not round-trip with the setter, which stores two bytes per char.
                    bytes = GetBytes(stringContext);
                }
                return bytes;
            }
            set { stringContext = GetString(value); }
        }

        /// <summary>
        ///     Parsed byte array of preview image
        /// </summary>
        public byte[] Preview
        {
            get
            {
                var bytes = new byte[0];
                if (!string.IsNullOrEmpty(stringPreview))
                {
                    bytes = GetBytes(stringPreview);
                }
                return bytes;
            }
            set { stringPreview = GetString(value); }
        }

        /// <summary>
        ///     Parsed bytes of Base64 string encoded large image
        /// </summary>
        public byte[] ContextBase64
        {
            get
            {
                var bytes = new byte[0];
                if (!string.IsNullOrEmpty(stringContextBase64))
                {
                    // FromBase64String throws FormatException on invalid Base64 input.
                    bytes = Convert.FromBase64String(stringContextBase64);
                }
                return bytes;
            }
            // Convert.ToBase64String throws ArgumentNullException when the value is null.
            set { stringContextBase64 = Convert.ToBase64String(value); }
        }

        /// <summary>
        ///     Parsed bytes of Base64 string encoded preview image
        /// </summary>
        public byte[] PreviewBase64
        {
            get
            {
                var bytes = new byte[0];
                if (!string.IsNullOrEmpty(stringPreviewBase64))
                {
                    bytes = Convert.FromBase64String(stringPreviewBase64);
                }
                return bytes;
            }
            set { stringPreviewBase64 = Convert.ToBase64String(value); }
        }

        /// <summary>
        ///     String large image
        /// </summary>
        public string StringContext
        {
            get { return stringContext; }
            set { stringContext = value; }
        }

        /// <summary>
        ///     String preiew image
        /// </summary>
        public string StringPreview
        {
            get { return stringPreview; }
            set { stringPreview = value; }
        }

        /// <summary>
        ///     String Base64 encoded large image
        /// </summary>
        public string StringContextBase64
        {
            get { return stringContextBase64; }
            set { stringContextBase64 = value; }
        }

        /// <summary>
        ///     String Base64 encoded preview image
        /// </summary>
        public string StringPreviewBase64
        {
            get { return stringPreviewBase64; }
            set { stringPreviewBase64 = value; }
        }

        /// <summary>
        /// Parses the stickers from json string
        /// </summary>
        /// <param name="jsonString">The json string</param>
        /// <returns>The stickers list</returns>
        public static List<Sticker> ParseList(string jsonString)
        {
            // Like the other parsers, this returns a one-item error list unless the JSON is an
            // array.
            var stickers = new List<Sticker> {new Sticker("Sticker parse error:" + jsonString)};
            if (!string.IsNullOrEmpty(jsonString))
            {
                var json = MiniJSON.jsonDecode(jsonString);
                var items = json as ArrayList;
                if (items != null)
                {
                    stickers.Clear();
                    foreach (Hashtable item in items)
                    {
                        var sticker = new Sticker(item);
                        stickers.Add(sticker);
                    }
                }
            }
            return stickers;
        }

        /// <summary>
        /// Converts a string to bytes
        /// </summary>
        /// <param name="str">string value</param>
        /// <returns>byte array</returns>
        public static byte[] GetBytes(string str)
        {
            // Only the first str.Length bytes are copied from a UTF-16 char array, which holds two
            // bytes per char. For "ab", just the two bytes of 'a' come back.
            var bytes = new byte[str.Length];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Coverts bytes to string
        /// </summary>
        /// <param name="bytes">byte array value</param>
        /// <returns>string</returns>
        public static string GetString(byte[] bytes)
        {
            // Every byte becomes half a char. A 4-byte input fills the first two chars and leaves
            // two '\0' chars, so the string is twice the input length in chars. An odd length
            // leaves the last char only half written.
            var chars = new char[bytes.Length];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }
    }
}
