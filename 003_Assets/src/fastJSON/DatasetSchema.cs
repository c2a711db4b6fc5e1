/*
 * Holds a dataset's name and a list of string info entries.
 */
using System.Collections.Generic;

namespace fastJSON
{
    public class DatasetSchema
    {
        public List<string> Info
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
    }
}
