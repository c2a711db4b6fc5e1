/*
 * Round-trips a model through a JSON string with Json.NET's JsonConvert and logs the copy's list
 * count, which is 4 for the list set here.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using System.Collections.Generic;
using UnityEngine;

namespace RenleRa.Json.Examples
{
	public class JNSimpleObjectSample 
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

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(model);
            JNSimpleObjectModel copy = Newtonsoft.Json.JsonConvert.DeserializeObject<JNSimpleObjectModel>(json);

            // The list comes back from the JSON array as a new list.
            Debug.Log(copy.IntList.Count);
		}
	}
}
