/*
 * Declares the delegate shapes used to create JSON wrappers and to export or import values, plus
 * internal reader context states and member metadata (reflection info, field flag, type).
 */
using System;
using System.Reflection;

namespace LitJson
{
    public delegate IJsonWrapper WrapperFactory();

    internal delegate void ExporterFunc(object obj, JsonWriter writer);

    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

    internal delegate object ImporterFunc(object input);

    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);

    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }

    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool IsField;
        public Type Type;
    }
}
