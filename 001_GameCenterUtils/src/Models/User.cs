using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using UnityUtils;

namespace GameCenterUtils.Models
{
    /// <summary>
    /// User request status
    /// </summary>
    public enum RequestStatus
    {
        /// <summary>
        /// There are no any requests
        /// </summary>
        Any = 0,
        /// <summary>
        /// The request has been sent
        /// </summary>
        Sent = 1,
        Waiting = Sent,
        /// <summary>
        /// The request has been rejected by destionation player
        /// </summary>
        Rejected = 2,
        /// <summary>
        /// The request has been accepted by destionation player
        /// </summary>
        Accepted = 3,
        Approved = Accepted,
        /// <summary>
        /// The request has been delivered
        /// </summary>
        Delivered = 4,
        /// <summary>
        /// The request has been expired
        /// </summary>
        Expired = 5
    }

    /// <summary>
    /// The User object
    /// </summary>
    [DataContract]
    public class User : JsonBase
    {
        public User()
        {
        }

        /// <summary>
        /// Create a user from datarow object
        /// </summary>
        /// <param name="dataRow">The user datarow</param>
        public User(DataRow dataRow)
        {
            // An "Error" column ends construction with only Error set.
            if (dataRow.Table.Columns.Contains("Error"))
            {
                Error = Parser.To(dataRow["Error"], "");
                return;
            }

            // Id, Name and Description are read without a column check, so a row lacking any of
            // them throws ArgumentException.
            Id = Parser.To(dataRow["Id"], 0);
            Name = Parser.To(dataRow["Name"], "");
            Description = Parser.To(dataRow["Description"], "");

            if (dataRow.Table.Columns.Contains("StatusId"))
            {
                // A missing or unparsable StatusId leaves RequestStatus at Any (0), meaning no
                // request.
                RequestStatus = Parser.To(dataRow["StatusId"], RequestStatus.Any);
            }

            if (dataRow.Table.Columns.Contains("UnreadMessagesCount"))
            {
                UnreadMessagesCount = Parser.To(dataRow["UnreadMessagesCount"], 0);
            }

            if (dataRow.Table.Columns.Contains("UnreadCommandsCount"))
            {
                UnreadCommandsCount = Parser.To(dataRow["UnreadCommandsCount"], 0);
            }

            if (dataRow.Table.Columns.Contains("FriendRequestsCount"))
            {
                FriendRequestsCount = Parser.To(dataRow["FriendRequestsCount"], 0);
            }

            if (dataRow.Table.Columns.Contains("FacebookUserId"))
            {
                // The Facebook id is trimmed here but not in the hashtable constructor.
                FBUserId = Parser.To(dataRow["FacebookUserId"], "").Trim();
            }

            if (dataRow.Table.Columns.Contains("UserProfileId"))
            {
                // The UserProfileId column fills UserId, which is separate from Id.
                UserId = Parser.To(dataRow["UserProfileId"], 0);
            }

            if (dataRow.Table.Columns.Contains("UnreadGiftsCount"))
            {
                UnreadGiftsCount = Parser.To(dataRow["UnreadGiftsCount"], 0);
            }

        }

        /// <summary>
        /// Create a user from error
        /// </summary>
        /// <param name="error">The user error</param>
        public User(string error) : base(error)
        {
        }

        /// <summary>
        /// IsOnline is set only from JSON, since the row constructor never reads it. Every key is
        /// optional and falls back to its default.
        /// </summary>
        protected User(Hashtable hashTable)
        {
            Id = Parser.To(hashTable["Id"], 0);
            Name = Parser.To(hashTable["Name"], "");
            Description = Parser.To(hashTable["Description"], "");
            IsOnline = Parser.To(hashTable["IsOnline"], false);
            RequestStatus = Parser.To(hashTable["RequestStatus"], RequestStatus.Any);
            UnreadMessagesCount = Parser.To(hashTable["UnreadMessagesCount"], 0);
            FBUserId = Parser.To(hashTable["FBUserId"], "");
            UserId = Parser.To(hashTable["UserId"], 0);
            UnreadCommandsCount = Parser.To(hashTable["UnreadCommandsCount"], 0);
            FriendRequestsCount = Parser.To(hashTable["FriendRequestsCount"], 0);
            UnreadGiftsCount = Parser.To(hashTable["UnreadGiftsCount"], 0);
            Error = Parser.To(hashTable["Error"], "");
        }

        /// <summary>
        /// The user description
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// The count of unread friend requests
        /// </summary>
        [DataMember]
        public int FriendRequestsCount { get; set; }
        /// <summary>
        /// The count of unread gifts
        /// </summary>
        [DataMember]
        public int UnreadGiftsCount { get; set; }
        /// <summary>
        /// The User id
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// The bool value to determine is user currently online or no
        /// </summary>
        [DataMember]
        public bool IsOnline { get; set; }
        /// <summary>
        /// The User firstname, lastname, or nickname
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// The status of  friendship between current user and the selected one
        /// </summary>
        [DataMember]
        public RequestStatus RequestStatus { get; set; }
        /// <summary>
        /// The count of unread commands
        /// </summary>
        [DataMember]
        public int UnreadCommandsCount { get; set; }
        /// <summary>
        /// The count of unread messages
        /// </summary>
        [DataMember]
        public int UnreadMessagesCount { get; set; }
        /// <summary>
        /// The user Facebook user id
        /// </summary>
        [DataMember]
        public string FBUserId { get; set; } 
        /// <summary>
        /// The user id of user profile
        /// </summary>
        [DataMember]
        public int UserId { get; set; }

        /// <summary>
        /// Parse a single user from json string
        /// </summary>
        /// <param name="jsonString">The json string</param>
        /// <returns>Parsed User</returns>
        public static User Parse(string jsonString)
        {
            // The result is an error user unless the JSON is an object with at least two keys, so
            // a single-key object is treated as a failure.
            var user = new User("User parse error:" + jsonString);
            if (!string.IsNullOrEmpty(jsonString))
            {
                var json = MiniJSON.jsonDecode(jsonString);
                var ht = json as Hashtable;
                if (ht != null && ht.Count >= 2)
                {
                    user = new User(ht);
                }
            }
            return user;
        }

        /// <summary>
        /// Parse user list from json string
        /// </summary>
        /// <param name="jsonString">The json string</param>
        /// <returns>List of users</returns>
        public static List<User> ParseList(string jsonString)
        {
            // An input that is not a JSON array returns a list holding one error user instead of
            // an empty list.
            var users = new List<User> {new User("Users parse error:" + jsonString)};
            if (!string.IsNullOrEmpty(jsonString))
            {
                var json = MiniJSON.jsonDecode(jsonString);
                var items = json as ArrayList;
                if (items != null)
                {
                    users.Clear();
                    // A non-object array element throws InvalidCastException.
                    foreach (Hashtable item in items)
                    {
                        var user = new User(item);
                        users.Add(user);
                    }
                }
            }
            return users;
        }
    }
}
