/*
 * Plain property models for the JSON samples: a base class with number, string, list and enum
 * values, and a subclass that adds one string.
 */
using System.Collections.Generic;

namespace RenleRa.Json.Examples
{
	public class JNSimpleObjectModel 
	{ 
		public int IntValue { get; set; }
		public float FloatValue { get; set; }
		public string StringValue { get; set; }

        public List<int> IntList { get; set; }

        public JNObjectType ObjectType { get; set; }

	}

    public class JNSubClassModel : JNSimpleObjectModel
    {
        public string SubClassStringValue { get; set; }
    }
}
