using System;
using System.Data;
using System.Runtime.Serialization;
using UnityUtils;

namespace GameCenterUtils.Models
{
    /// <summary>
    /// The Gift object
    /// </summary>
    [DataContract]
    public class Gift : JsonBase
    {
        /// <summary>
        /// The gift id
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// The gift datetime
        /// </summary>
        public DateTime? Date { get; set; }
        /// <summary>
        /// The gift sender user id
        /// </summary>
        [DataMember]
        public int GCSenderUserId { get; set; }
        /// <summary>
        /// The gift recipient user id
        /// </summary>
        [DataMember]
        public int GCRecipientUserId { get; set; }
        /// <summary>
        /// The gift category id
        /// </summary>
        [DataMember]
        public int ProductCategoryId { get; set; }
        /// <summary>
        /// The gift category product id
        /// </summary>
        [DataMember]
        public int ProductId { get; set; }
        /// <summary>
        /// The gift status
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        public Gift()
        {
        }

        /// <summary>
        ///     Create a gift object from error
        /// </summary>
        /// <param name="error">The gift error</param>
        public Gift(string error) : base(error)
        {
        }

        /// <summary>
        ///     Create a gift object from datarow
        /// </summary>
        /// <param name="dataRow">The gift datarow</param>
        public Gift(DataRow dataRow)
        {
            // An "Error" column marks the whole row as a failure result, so only Error is set and
            // every other field keeps its default.
            if (dataRow.Table.Columns.Contains("Error"))
            {
                Error = Parser.To(dataRow["Error"], "");
                return;
            }

            // Each column is optional; a missing column leaves the property at its default (0 or
            // null) instead of throwing.
            if (dataRow.Table.Columns.Contains("id"))
            {
                Id = Parser.To(dataRow["id"], 0);
            }

            if (dataRow.Table.Columns.Contains("ProductCategoryId"))
            {
                ProductCategoryId = Parser.To(dataRow["ProductCategoryId"], 0);
            }

            if (dataRow.Table.Columns.Contains("ProductId"))
            {
                ProductId = Parser.To(dataRow["ProductId"], 0);
            }

            if (dataRow.Table.Columns.Contains("GCRecipientUserId"))
            {
                GCRecipientUserId = Parser.To(dataRow["GCRecipientUserId"], 0);
            }

            if (dataRow.Table.Columns.Contains("GCSenderUserId"))
            {
                GCSenderUserId = Parser.To(dataRow["GCSenderUserId"], 0);
            }

            // Status is stored as a plain int, so values outside GiftsStatus (1 to 3) pass through
            // unchecked; 0 means the column was absent or unparsable.
            if (dataRow.Table.Columns.Contains("Status"))
            {
                Status = Parser.To(dataRow["Status"], 0);
            }

            if (dataRow.Table.Columns.Contains("Date"))
            {
                // A missing or unparsable Date stays null rather than falling back to the current
                // time.
                Date = Parser.To<DateTime?>(dataRow["Date"], null);
            }
        }
    }
}
