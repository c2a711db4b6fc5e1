/*
 * Round-trips a sample model through BSON with Json.NET. It serializes the model into an in-memory
 * byte array, logs those bytes, then reads them back into a new model and logs its string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace RenleRa.Json.Examples
{
    public class JNBsonSample
    {
        public void Sample()
        {
            JNSimpleObjectModel model = new JNSimpleObjectModel()
            {
                IntValue = 5,
                FloatValue = 4.98f,
                StringValue = "Simple Object",
                IntList = new List<int>() { 4, 7, 25, 34 },
                ObjectType = JNObjectType.BaseClass
            };

            // Replaced by the serialized bytes once the writer has finished.
            byte[] data = new byte[] { };

            using (MemoryStream stream = new MemoryStream())
            {
                using (BsonWriter writer = new BsonWriter(stream))
                {

                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Serialize(writer, model);
                }

                // Runs after the writer's block has ended, so the writer has finished writing
                // before the bytes are copied out.
                data = stream.ToArray();
                // BSON is binary, so it is logged as Base64 text.
                Debug.Log(Convert.ToBase64String(data));
            }

            JNSimpleObjectModel copy;

            using (MemoryStream stream = new MemoryStream(data))
            {
                using (BsonReader reader = new BsonReader(stream))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    copy = serializer.Deserialize<JNSimpleObjectModel>(reader);
                }
            }

            // Logs the copy's string, which matches the original's "Simple Object" when the round
            // trip succeeds.
            if (copy != null)
            {
                Debug.Log(copy.StringValue);
            }
        }
    }
}
