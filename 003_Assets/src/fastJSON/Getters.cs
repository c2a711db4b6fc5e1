/*
 * Pairs a member name with its getter delegate and property type.
 */
using System;
using System.Reflection.Emit;
using System.Xml.Serialization;


namespace fastJSON
{
    internal class Getters
    {
        public string Name;
        public JSON.GenericGetter Getter;
        public Type propertyType;
    }
}
