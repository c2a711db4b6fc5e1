using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using UnityUtils;

namespace GameCenterUtils.Models
{
    /// <summary>
    ///     Message type
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        ///     The message is a command
        /// </summary>
        Command = 1,
        Request = Command,
        Message = Text,

        /// <summary>
        ///     The message is a text message
        /// </summary>
        Text = 2
    }

    /// <summary>
    ///     The Message object
    /// </summary>
    [DataContract]
    public class Message : JsonBase
    {
        /// <summary>
        ///     Create an empty message
        /// </summary>
        public Message()
        {
            // The parameterless constructor stamps the current UTC time, so FromString keeps it
            // whenever the date part fails to parse.
            CreatedDate = DateTime.UtcNow;
        }

        /// <summary>
        ///     Fill the object with datarow
        /// </summary>
        /// <param name="dataRow"></param>
        public Message(DataRow dataRow)
        {
            // An "Error" column short-circuits construction; otherwise the Id, SentUserId, TypeId,
            // Title, Text and CreatedDate columns are read unconditionally, and ToUserId is never
            // read from a row.
            if (dataRow.Table.Columns.Contains("Error"))
            {
                Error = Parser.To(dataRow["Error"], "");
                return;
            }

            Id = Parser.To(dataRow["Id"], 0);
            SentUserId = Parser.To(dataRow["SentUserId"], 0);
            // The row column is TypeId, while the hashtable and text forms use MessageType; an
            // unparsable value falls back to Text.
            MessageType = Parser.To(dataRow["TypeId"], MessageType.Text);
            Title = Parser.To(dataRow["Title"], "");
            Text = Parser.To(dataRow["Text"], "");
            CreatedDate = Parser.To(dataRow["CreatedDate"], DateTime.UtcNow);
        }

        /// <summary>
        ///     Create a message object with error
        /// </summary>
        /// <param name="error"></param>
        public Message(string error) : base(error)
        {
        }

        /// <summary>
        /// Keys absent from the hashtable fall back to defaults, so a partial JSON object still
        /// yields a message, stamped with the current UTC time when CreatedDate is missing.
        /// </summary>
        protected Message(Hashtable hashTable)
        {
            Id = Parser.To(hashTable["Id"], 0);
            SentUserId = Parser.To(hashTable["SentUserId"], 0);
            ToUserId = Parser.To(hashTable["ToUserId"], 0);
            MessageType = Parser.To(hashTable["MessageType"], MessageType.Text);
            Title = Parser.To(hashTable["Title"], "");
            Text = Parser.To(hashTable["Text"], "");
            CreatedDate = Parser.To(hashTable["CreatedDate"], DateTime.UtcNow);
            Error = Parser.To(hashTable["Error"], "");
        }

        /// <summary>
        /// The date and time when message was created
        /// </summary>
        [DataMember]
        public DateTime CreatedDate { get; protected set; }
        /// <summary>
        /// The message id
        /// </summary> 
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// The message type
        /// </summary>
        [DataMember]
        public MessageType MessageType { get; set; }
        /// <summary>
        /// The source user id
        /// </summary>
        [DataMember]
        public int SentUserId { get; set; }
        /// <summary>
        /// The text message
        /// </summary>
        [DataMember]
        public string Text { get; set; }
        /// <summary>
        /// The message title
        /// </summary>
        [DataMember]
        public string Title { get; set; }
        /// <summary>
        /// The destination user id
        /// </summary>
        [DataMember]
        public int ToUserId { get; set; }

        /// <summary>
        ///     Deserialize a string to messages object
        /// </summary>
        /// <param name="s">The serialized string</param>
        /// <returns>Messages objects</returns>
        public static List<Message> Deserialize(string s)
        {
            var list = new List<Message>();
            if (!string.IsNullOrEmpty(s))
            {
                // Messages are separated by char 8194 and fields by char 8195, so neither
                // character may appear inside Title or Text.
                var messages = s.Split(new[] {(char) 8194});
                // Empty segments, such as those produced by two adjacent separators, come back
                // null from FromString and are dropped.
                list.AddRange(messages.Select(message => FromString(message)).Where(o => o != null));
            }
            return list;
        }

        /// <summary>
        ///     Deserializes a string to message object
        /// </summary>
        /// <param name="s">Serialized string</param>
        /// <returns></returns>
        public static Message FromString(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                var message = new Message();
                var parts = s.Split(new[] {(char) 8195});
                // Fewer than seven fields still returns a non-null message holding only defaults
                // and the current time, not null.
                if (parts.Length >= 7)
                {
                    message.Id = Parser.To(parts[0], 0);
                    message.SentUserId = Parser.To(parts[1], 0);
                    message.MessageType = Parser.To(parts[2], MessageType.Text);
                    message.Title = Parser.To(parts[3], "");
                    message.Text = Parser.To(parts[4], "");
                    message.CreatedDate = Parser.To(parts[5], DateTime.UtcNow);
                    message.ToUserId = Parser.To(parts[6], 0);
                }
                return message;
            }
            return null;
        }

        /// <summary>
        ///     Parse Message from json string
        /// </summary>
        /// <param name="jsonString">The Json string</param>
        /// <returns>The parsed message or error</returns>
        public static Message Parse(string jsonString)
        {
            // The result starts as an error message, which is returned unless the JSON decodes to
            // an object with at least two keys.
            var message = new Message("Message parse error:" + jsonString);
            if (!string.IsNullOrEmpty(jsonString))
            {
                var json = MiniJSON.jsonDecode(jsonString);
                var ht = json as Hashtable;
                if (ht != null && ht.Count >= 2)
                {
                    message = new Message(ht);
                }
            }
            return message;
        }

        /// <summary>
        ///     Parse a message list from json string
        /// </summary>
        /// <param name="jsonString">The Json string</param>
        /// <returns>The message list</returns>
        public static List<Message> ParseList(string jsonString)
        {
            // The list starts with one error entry and is cleared only when the JSON is an array,
            // so callers get a single error item rather than an empty list.
            var messages = new List<Message> {new Message("Message parse error:" + jsonString)};
            if (!string.IsNullOrEmpty(jsonString))
            {
                var json = MiniJSON.jsonDecode(jsonString);
                var items = json as ArrayList;
                if (items != null)
                {
                    messages.Clear();
                    // Each array element is cast to Hashtable; a non-object element throws
                    // InvalidCastException.
                    foreach (Hashtable item in items)
                    {
                        var message = new Message(item);
                        messages.Add(message);
                    }
                }
            }
            return messages;
        }

        /// <summary>
        ///     Serialize a list of messages to a string
        /// </summary>
        /// <param name="messages">List of messages</param>
        /// <returns></returns>
        public static string Serialize(List<Message> messages)
        {
            var builder = new StringBuilder();
            for (var i = 0; i < messages.Count; i++)
            {
                var message = messages[i];
                builder.AppendFormat("{0}{1}", message, i != messages.Count - 1 ? Convert.ToChar(8194, CultureInfo.InvariantCulture).ToString() : "");
            }
            return builder.ToString();
        }

        /// <summary>
        ///     Serializes a messgae object to string
        /// </summary>
        /// <returns>Serialized string message</returns>
        public override string ToString()
        {
            // Field order must match the indexes in FromString: Id, SentUserId, type as int,
            // Title, Text, CreatedDate, ToUserId. CreatedDate is written with the current
            // culture's format, so parsing it back depends on a compatible culture.
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}", (char) 8195, Id, SentUserId, (int) MessageType, Title, Text, CreatedDate, ToUserId);
        }
    }
}
