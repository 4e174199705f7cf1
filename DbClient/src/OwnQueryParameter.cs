/*
 * Holds one query parameter's name, description, type and default value in public mutable fields
 * set by the constructor.
 */
namespace DbClient {
  public sealed class OwnQueryParameter {
    public string Name;
    public string Description;
    public OwnQueryParamType Type;
    public object DefaultValue;

    public OwnQueryParameter(string name, string description, OwnQueryParamType type, object defVal) {
      Name = name;
      Description = description;
      Type = type;
      DefaultValue = defVal;
    }
  }
}
