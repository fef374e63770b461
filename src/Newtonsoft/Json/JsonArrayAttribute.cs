using System;

namespace Newtonsoft.Json
{
  /// <summary>
  /// A class or interface carries at most one such attribute; usage does not set Inherited, so it
  /// stays at its default of true.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
  public sealed class JsonArrayAttribute : JsonContainerAttribute
  {
    /// <summary>
    /// Defaults to false, so the parameterless and id constructors leave null items disallowed.
    /// </summary>
    private bool _allowNullItems;

    /// <summary>
    /// Gets or sets a value indicating whether null items are allowed when deserializing to a read-only list.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if null items are allowed when deserializing to a read-only list; otherwise, <c>false</c>.
    /// </value>
    public bool AllowNullItems
    {
      get
      {
        return this._allowNullItems;
      }
      set
      {
        this._allowNullItems = value;
      }
    }

    /// <summary>Initializes a new instance of the <see cref="JsonArrayAttribute" /> class.</summary>
    public JsonArrayAttribute()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Newtonsoft.Json.JsonArrayAttribute" /> class with a flag indicating whether the array can contain null items.
    /// </summary>
    /// <param name="allowNullItems">A flag indicating whether the array can contain null items.</param>
    public JsonArrayAttribute(bool allowNullItems)
    {
      // Only this constructor sets the flag; the id constructor forwards to the base and leaves it
      // false.
      this._allowNullItems = allowNullItems;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:Newtonsoft.Json.JsonArrayAttribute" /> class with the specified container Id.
    /// </summary>
    /// <param name="id">The container Id.</param>
    public JsonArrayAttribute(string id)
      : base(id)
    {
    }
  }
}
