/// <summary>
/// Two callback shapes that write an object through a JsonWriter: an internal untyped one and a
/// public generic one.
/// </summary>
internal delegate void ExporterFunc (object obj, JsonWriter writer);

public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
